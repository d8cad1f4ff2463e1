/*
 * Drives the start scene only through Player.Do commands and reads the results from the objects
 * the player built: panel offsets from the canvas, scales, an image's alpha, audio volumes and the
 * static flags. The engine and GameStatic信息存储 are static, so each test first resets them with 开始
 * or Player.Open. The assembly attribute keeps the tests from running in parallel over that shared
 * state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of the start scene, through the scene as the player builds it and the frames it runs.
public class 开始游戏场景Tests
{
    // A new player, as a new start of the game would have it.
    internal static void 开始()
    {
        // Static settings outlive a scene load and a test, so every test starts from these values;
        // 第一关Tests uses the same reset.
        GameStatic信息存储.背景音乐开关 = GameStatic信息存储.游戏音效开关 = false;
        GameStatic信息存储.是否选中炸弹 = GameStatic信息存储.是否选中消除 = GameStatic信息存储.是否在暂停状态 = false;
        UiController.Show更多地图敬请期待 = false;
        // A fixed seed gives the same boards on every run, and the exact kinds asserted in
        // 第一关Tests depend on it.
        UnityEngine.Random.generator = new System.Random(1);
        Player.Open();
    }

    internal static void 做(params string[] commands)
    {
        // Do returns an empty string only for a recognised command whose target exists, so a
        // mistyped method or an empty cell fails the test here.
        foreach (var c in commands) Assert.Equal("", Player.Do(c));
    }

    /// <summary>
    /// Offsets from the canvas centre, which the start scene puts at (600, 400); the side panels
    /// start at -1200 and 1200.
    /// </summary>
    static float X(string name) => GameObject.Find(name).transform.position.x - GameObject.Find("Canvass").transform.position.x;
    static float 音乐音量 => Engine.objects.Select(g => g.GetComponent<AudioSource>()).First(a => a != null).volume;

    [Fact]
    public void 开始时云朵和树林循环移动_音量跟随开关()
    {
        // Set before Open, so the scene is built with both switches already on.
        GameStatic信息存储.背景音乐开关 = GameStatic信息存储.游戏音效开关 = true;
        Player.Open();
        做("wait 1");
        Assert.Equal(0, 音乐音量);
        Assert.Equal(0, GameStatic信息存储.游戏音效音量);
        Assert.Equal(-160, X("YunDuo前面的云朵"), 5.0);
        Assert.Equal(-80, X("YunDuo后面的云朵"), 5.0);
        Assert.Equal(100, X("Shu树林"), 5.0);
        // After 4.5 s more, the front cloud is back at its offset from the 1 s mark, which the
        // test takes as one full loop.
        做("wait 4.5");
        Assert.Equal(-160, X("YunDuo前面的云朵"), 5.0);
    }

    [Fact]
    public void 绿屏淡出后消失()
    {
        开始();
        做("wait 1.05");
        Assert.Equal(0.9f, GameObject.Find("绿屏").GetComponent<UnityEngine.UI.Image>().color.a);
        做("wait 1.2");
        Assert.Null(GameObject.Find("绿屏"));
    }

    [Fact]
    public void 开始游戏_地图面板_敬请期待弹出一次_继续到难度面板()
    {
        开始();
        做("click UiController.点击开始游戏按钮", "wait 1");
        Assert.Equal(-1200, X("开始游戏容器"), 1);
        Assert.Equal(0, X("地图选择面板"), 1);
        做("click UiController.地图左右切换按钮", "click UiController.地图左右切换按钮");
        // Two clicks still leave a single clone, and it shows at scale 1 even though the prefab is
        // at 0.
        Assert.Single(Engine.objects, g => g.name == "更多地图敬请期待(Clone)");
        Assert.Equal(1, GameObject.Find("更多地图敬请期待(Clone)").transform.localScale.x);
        做("wait 1.9");
        Assert.Null(GameObject.Find("更多地图敬请期待(Clone)"));
        做("click UiController.地图左右切换按钮");
        Assert.NotNull(GameObject.Find("更多地图敬请期待(Clone)"));
        做("click UiController.点击继续按钮", "wait 1");
        Assert.Equal(-1200, X("地图选择面板"), 1);
        Assert.Equal(0, X("难度选择面板"), 1);
    }

    [Fact]
    public void 游戏设置_开关设音量_返回_音乐设置留到第一关()
    {
        开始();
        做("click UiController.点击游戏设置按钮", "wait 1");
        Assert.Equal(0, X("游戏设置容器"), 1);
        // A click on a method wired to a toggle sets the toggle, which then calls the method as a
        // change of its value would.
        做("click UiController.背景音乐开关按钮 true", "click UiController.游戏音效开关按钮 true");
        Assert.True(GameObject.Find("背景音乐开关").GetComponent<UnityEngine.UI.Toggle>().isOn);
        Assert.Equal(0, 音乐音量);
        Assert.Equal(0, GameStatic信息存储.游戏音效音量);
        做("click UiController.点击返回按钮", "wait 1");
        Assert.Equal(-1200, X("游戏设置容器"), 1);
        Assert.Equal(0, X("开始游戏容器"), 1);
        做("click UiController.Game难度选择_普通难度", "wait 0.1");
        Assert.Equal(0, 音乐音量);
        Assert.Equal(0, GameStatic信息存储.游戏音效音量);
    }

    [Fact]
    public void 关于作者面板放大_我知道了缩小并带回开始面板()
    {
        开始();
        做("click UiController.点击关于作者按钮", "wait 1");
        Assert.Equal(1, GameObject.Find("关于游戏面板").transform.localScale.x);
        做("click UiController.点击关于作者面板我知道了按钮", "wait 1");
        Assert.Equal(0, GameObject.Find("关于游戏面板").transform.localScale.x);
        Assert.Equal(0, X("开始游戏容器"), 1);
    }

    [Fact]
    public void 退出游戏结束播放()
    {
        开始();
        做("click UiController.点击退出游戏按钮");
        Assert.True(Engine.quit);
    }
}
