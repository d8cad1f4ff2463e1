/*
 * Plays the first level from the start scene and checks the board through Player.Board: lines
 * clearing, swaps, falls, items, pause, kind counts driven by the score, and leaving the level. 摆
 * overwrites every kind with a pattern that holds no line, so a test can place exactly the 4s it
 * wants before its taps. Waits are long enough to pass the clips and tweens the player runs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static 开始游戏场景Tests;

// The jobs of the game scene, through the scene as the player builds it.
public class 第一关Tests
{
    // Chooses 普通难度 and waits for the lines on the new board to clear.
    static void 新游戏(string 按钮 = "Game难度选择_普通难度")
    {
        开始();
        做("click UiController." + 按钮);
        等棋盘停();
    }

    // A cascade changes the board at least every 1.5 s; 2 s without a change means it is over.
    static void 等棋盘停()
    {
        // 前 starts as null, so the loop always runs once and waits 2 s; it ends when a 2 s wait
        // leaves the board text unchanged.
        for (string 前 = null; 前 != string.Concat(Player.Board());)
        {
            前 = string.Concat(Player.Board());
            做("wait 2");
        }
    }

    static string 格(int row, int column) => Player.Board()[7 - row].Split(' ', StringSplitOptions.RemoveEmptyEntries)[column];
    static DongWu 动物(int row, int column) => Player.Animals().First(a => Player.Cell(a) == (row, column));
    static string 文字(string name) => GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;
    static int 个数(string name) => Engine.objects.Count(g => g.name == name);

    // Kinds (row + 2 column) % 4 make no line, and no swap of them makes one; 4s are set where a test wants one.
    static void 摆(params (int row, int column)[] 四)
    {
        // Example: (3, 0) gets 3 and (3, 1) gets (3 + 2) % 4 = 1; neighbours in a row differ by 2
        // and in a column by 1, so no two adjacent kinds are ever equal.
        foreach (var a in Player.Animals()) a.当前动物类型 = 四.Contains(Player.Cell(a)) ? 4 : (Player.Cell(a).row + 2 * Player.Cell(a).column) % 4;
    }

    [Theory]
    [InlineData("Game难度选择_爆爽之路", GameNang游戏难度.爆爽, 4)]
    [InlineData("Game难度选择_普通难度", GameNang游戏难度.普通, 5)]
    [InlineData("Game难度选择_困难难度", GameNang游戏难度.困难, 5)]
    public void 每个难度打开满棋盘_已有的行先消除(string 按钮, GameNang游戏难度 难度, int 种类)
    {
        开始();
        做("click UiController." + 按钮);
        Assert.Equal("第一关", Engine.scene);
        Assert.Equal(难度, GameStatic信息存储.GameNang难度);
        等棋盘停();
        var cells = Player.Board().SelectMany(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Select(int.Parse).ToArray();
        Assert.Equal(48, cells.Length);
        Assert.All(cells, k => Assert.InRange(k, 0, 种类 - 1));
        Assert.True(GameStatic信息存储.当前游戏分数 > 0);
        for (int r = 0; r < 8; r++)
            for (int c = 0; c < 6; c++)
            {
                Assert.False(c < 4 && 格(r, c) == 格(r, c + 1) && 格(r, c) == 格(r, c + 2));
                Assert.False(r < 6 && 格(r, c) == 格(r + 1, c) && 格(r, c) == 格(r + 2, c));
            }
    }

    [Fact]
    public void 交换成行则消除下落补充_不成行则换回_不相邻则取消_忙时点击无效()
    {
        新游戏();
        摆((0, 0), (0, 1), (0, 3), (1, 2));
        int 分数 = GameStatic信息存储.当前游戏分数;
        // 3 and 1 make no line, so after 1.2 s the pair is back in place.
        做("tap 3 0", "tap 3 1", "wait 1.2");
        Assert.Equal(("3", "1"), (格(3, 0), 格(3, 1)));
        // A diagonal pair is not adjacent: the refusal sound plays and the selection is dropped.
        做("tap 3 0", "tap 4 1");
        Assert.Equal("无法切换位置音效", Engine.sounds.Last().clip);
        Assert.DoesNotContain("*", string.Concat(Player.Board()));
        做("tap 1 2");
        Assert.Equal("4*", 格(1, 2));
        var 行 = new[] { 动物(0, 0), 动物(0, 1), 动物(0, 3), 动物(1, 2) };
        // Swapping (1, 2) into (0, 2) lines up four 4s in row 0; the tap on 5 5 during the
        // clearing leaves nothing selected.
        做("tap 0 2", "tap 5 5", "wait 0.4");
        Assert.DoesNotContain("*", string.Concat(Player.Board()));
        Assert.All(行, a => Assert.True(a == null));
        Assert.Equal(4, 个数("消除后爆炸效果(Clone)"));
        Assert.Equal(分数 + 4, GameStatic信息存储.当前游戏分数);
        做("wait 2");
        // Row 1 falls into row 0: (1+0)%4 = 1, (1+2)%4 = 3, the swapped-out 0, (1+6)%4 = 3, then
        // the untouched 0 and 2. PadRight leaves double spaces, hence the Replace.
        Assert.Equal("1 3 0 3 0 2", Player.Board()[7].Replace("  ", " ").Trim());
        Assert.DoesNotContain(".", string.Concat(Player.Board()));
    }

    [Fact]
    public void 一列三个也消除()
    {
        新游戏();
        摆((0, 0), (1, 0), (2, 1));
        int 分数 = GameStatic信息存储.当前游戏分数;
        // Moving the 4 at (2, 1) into (2, 0) makes a column of three 4s.
        做("tap 2 1", "tap 2 0", "wait 0.4");
        Assert.Equal(分数 + 3, GameStatic信息存储.当前游戏分数);
        做("wait 3");
        // Rows 3 to 5 of column 0 fall three places: 3, 4 % 4 = 0 and 5 % 4 = 1.
        Assert.Equal(new[] { "3", "0", "1" }, new[] { 格(0, 0), 格(1, 0), 格(2, 0) });
    }

    [Fact]
    public void 分数逐一累加_时间_时钟_道具数量()
    {
        新游戏();
        Assert.Equal(GameStatic信息存储.当前游戏分数.ToString(), 文字("得分显示"));
        int 分数 = GameStatic信息存储.当前游戏分数;
        GameStatic信息存储.当前游戏分数 += 5;
        做("wait 0.25");
        // The display climbs toward the score a step at a time, so after a quarter second it shows
        // only part of the +5.
        Assert.InRange(int.Parse(文字("得分显示")), 分数 + 1, 分数 + 4);
        做("wait 1");
        Assert.Equal((分数 + 5).ToString(), 文字("得分显示"));
        // The expected 5秒 counts the 2 s waits that 等棋盘停 took on the seeded board, plus the 1.25 s
        // waited here.
        Assert.Equal("5秒", 文字("Show游戏时间"));
        Assert.Matches(@"^\d+ 时 \d+ 分 \d+ 秒 $", 文字("Show系统时间"));
        GameStatic信息存储.当前炸弹数量 = 2;
        GameStatic信息存储.当前消除数量 = 3;
        做("wait 0.02");
        Assert.Equal(("2", "3"), (文字("炸弹道具数量显示"), 文字("消除道具数量显示")));
    }

    // Random.Range(1, 道具获得概率) gives the luck: 1 a bomb, 2 an eliminate item.
    class 运气 : System.Random
    {
        readonly int luck;
        public 运气(int luck) => this.luck = luck;
        /// <summary>
        /// Other ranges go to the base generator, which is unseeded, so kinds refilled after this
        /// point are not the seeded ones.
        /// </summary>
        public override int Next(int min, int max) => min == 1 ? luck : base.Next(min, max);
    }

    [Theory]
    [InlineData(1, -10.1f, -20.6f)]
    [InlineData(2, 4f, -22f)]
    public void 补充时可得道具_幸运动画播完离开_道具飞到道具栏(int luck, float x, float y)
    {
        新游戏();
        摆((0, 0), (0, 1), (1, 2));
        UnityEngine.Random.generator = new 运气(luck);
        // Row 0 gets three 4s; three cells are refilled, and every luck roll comes out the same.
        做("tap 1 2", "tap 0 2", "wait 1.1");
        Assert.True(个数("幸运动画(Clone)") > 0);
        做("wait 4");
        int 道具 = luck == 1 ? GameStatic信息存储.当前炸弹数量 : GameStatic信息存储.当前消除数量;
        Assert.True(道具 >= 3);
        Assert.Equal(道具.ToString(), 文字(luck == 1 ? "炸弹道具数量显示" : "消除道具数量显示"));
        Assert.Equal(0, 个数("幸运动画(Clone)"));
        // Each item animation ends at its bar at scale 0; the player puts the bars at (-10.1,
        // -20.6) for bombs and at (4, -22) for the eliminate item.
        Assert.All(Engine.objects.Where(g => g.name == "添加道具动画(Clone)"), g =>
            Assert.Equal((x, y, 0f), (g.transform.position.x, g.transform.position.y, g.transform.localScale.x)));
    }

    [Fact]
    public void 炸弹_选中后点击消除整行整列()
    {
        新游戏();
        摆();
        做("click 道具栏属性.开始旋转");
        Assert.False(GameStatic信息存储.是否选中炸弹);
        Assert.Equal("无法点击音效", Engine.sounds.Last().clip);
        GameStatic信息存储.当前炸弹数量 = 1;
        做("click 道具栏属性.开始旋转", "wait 1");
        Assert.Equal(20, GameObject.Find("炸弹道具栏").transform.eulerAngles.z, 0.5);
        int 分数 = GameStatic信息存储.当前游戏分数;
        var 十字 = Player.Animals().Where(a => Player.Cell(a).row == 3 || Player.Cell(a).column == 5).ToArray();
        做("tap 3 5", "wait 3");
        // Row 3 has 6 cells and column 5 has 8, sharing (3, 5): 6 + 8 - 1 = 13.
        Assert.Equal(13, 十字.Length);
        Assert.All(十字, a => Assert.True(a == null));
        Assert.Equal(0, GameStatic信息存储.当前炸弹数量);
        Assert.True(GameStatic信息存储.当前游戏分数 >= 分数 + 13);
        Assert.DoesNotContain(".", string.Concat(Player.Board()));
        做("tap 2 2");
        Assert.EndsWith("*", 格(2, 2));
    }

    [Fact]
    public void 消除道具_选中后点击消除同类全部()
    {
        新游戏();
        摆();
        GameStatic信息存储.当前消除数量 = 1;
        做("click 道具栏属性_消除.开始旋转");
        int 分数 = GameStatic信息存储.当前游戏分数;
        var 同类 = Player.Animals().Where(a => a.当前动物类型 == 2).ToArray();
        做("tap 0 1", "wait 3");
        // (r + 2c) % 4 takes each value twice in a column of 8 rows, so kind 2 fills 2 × 6 = 12
        // cells.
        Assert.Equal(12, 同类.Length);
        Assert.All(同类, a => Assert.True(a == null));
        Assert.Equal(0, GameStatic信息存储.当前消除数量);
        Assert.True(GameStatic信息存储.当前游戏分数 >= 分数 + 12);
    }

    [Fact]
    public void 暂停时时间和动画停住_点击无效_点暂停图标继续()
    {
        新游戏();
        做("click GameConrtoller.点击暂停按钮", "wait 0.5");
        Assert.Equal(3, GameObject.Find("暂停图标").transform.localScale.x);
        var 时间 = 文字("Show游戏时间");
        做("wait 2", "tap 2 2");
        Assert.Equal(时间, 文字("Show游戏时间"));
        Assert.DoesNotContain("*", string.Concat(Player.Board()));
        做("tap 暂停图标", "wait 1");
        Assert.Equal(0, GameObject.Find("暂停图标").transform.localScale.x);
        Assert.NotEqual(时间, 文字("Show游戏时间"));
        做("tap 2 2");
        Assert.EndsWith("*", 格(2, 2));
        // A pause of only 0.1 s must still let the clock run on after resuming.
        做("click GameConrtoller.点击暂停按钮", "wait 0.1", "tap 暂停图标", "wait 0.5");
        时间 = 文字("Show游戏时间");
        做("wait 1.5");
        Assert.NotEqual(时间, 文字("Show游戏时间"));
    }

    [Fact]
    public void 分数过了难度的台阶_新动物种类出现_各自登场动画一次()
    {
        新游戏("Game难度选择_困难难度");
        foreach (var (分数, 种类, 动画) in new[] { (51, 6, "兔"), (101, 7, "企鹅"), (201, 8, "松鼠"), (301, 9, "熊猫") })
        {
            GameStatic信息存储.当前游戏分数 = 分数;
            做("wait 0.1");
            Assert.Equal(种类, GameStatic信息存储.MaxDongWu数量);
            Assert.Equal(1, 个数("登场动画_" + 动画 + "(Clone)"));
        }
    }

    [Theory]
    [InlineData(GameNang游戏难度.爆爽, new[] { 0, 4, 200, 4, 201, 5, 500, 5, 501, 6 })]
    [InlineData(GameNang游戏难度.普通, new[] { 0, 5, 101, 6, 201, 7, 501, 8 })]
    public void 难度台阶(GameNang游戏难度 难度, int[] 分数和种类)
    {
        新游戏();
        // Set after the level opened; within one 0.02 s frame, the kind count follows both this
        // and the score.
        GameStatic信息存储.GameNang难度 = 难度;
        for (int i = 0; i < 分数和种类.Length; i += 2)
        {
            GameStatic信息存储.当前游戏分数 = 分数和种类[i];
            做("wait 0.02");
            Assert.Equal(分数和种类[i + 1], GameStatic信息存储.MaxDongWu数量);
        }
    }

    [Fact]
    public void 暂停时退出回到开始场景_可再开新游戏()
    {
        新游戏();
        做("click GameConrtoller.点击暂停按钮", "wait 0.5", "click GameConrtoller.点击退出按钮");
        Assert.Equal("开始游戏场景", Engine.scene);
        做("click UiController.Game难度选择_爆爽之路", "wait 0.3");
        Assert.Equal("第一关", Engine.scene);
        Assert.Equal(GameNang游戏难度.爆爽, GameStatic信息存储.GameNang难度);
        Assert.Equal("0秒", 文字("Show游戏时间"));
        Assert.Equal(48, Player.Animals().Count());
        等棋盘停();
        // 开始 did not reset the pause flag this time, so a working selection shows that the pause
        // in force before quitting does not carry into the new game.
        做("tap 2 2");
        Assert.EndsWith("*", 格(2, 2));
    }
}
