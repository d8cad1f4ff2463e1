/*
 * Runs the title menu. On start it applies the stored audio flags, fades out the green overlay and
 * sets the clouds and trees looping along round-trip iTween paths. Each button handler plays a
 * click sound at the main camera, then either slides containers 1200 units sideways or scales the
 * about panel to swap screens. Audio and difficulty choices are written to GameStatic信息存储 for
 * other scripts to read, and a true switch flag means silence. The difficulty handlers leave the
 * menu by loading scene 第一关.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UiController : MonoBehaviour {
    public GameObject 绿屏;
    public GameObject YunDuo前面的云朵;
    public GameObject YunDuo后面的云朵;
    public GameObject Shu树林;
    public GameObject 开始游戏容器;
    public GameObject 游戏设置容器;
    public GameObject 地图选择面板;
    public GameObject 难度选择面板;
    public GameObject 关于游戏面板;
    public GameObject 更多地图敬请期待;
    public GameObject 背景音乐开关;
    public GameObject 游戏音效开关;
    public AudioClip 点击按钮声音;
    public AudioClip 开关按钮声音;
    /// <summary>
    /// These are three-point paths. YunDuo云朵初始化 fills them in Start before the looping tweens read
    /// them.
    /// </summary>
    private Vector3[] YunDuo前面的云朵MovePosition = new Vector3[3];
    private Vector3[] YunDuo后面的云朵MovePosition = new Vector3[3];
    private Vector3[] Shu树林MovePosition = new Vector3[3];

    /// <summary>
    /// This flag is static, so it is shared across instances. It is set when the coming-soon notice
    /// is spawned and cleared by 延时自动销毁, so 地图左右切换按钮 spawns no second notice while it is true.
    /// </summary>
    public static bool Show更多地图敬请期待 = false;

    void Awake() {
        // The two toggles are set from the stored flags only when the effects flag is false. The
        // effect volume is 0 while they are set and 1 afterward, which matches the unmuted effects
        // flag. Setting Toggle.isOn raises onValueChanged when the value changes.
        if (!GameStatic信息存储.游戏音效开关) {
            GameStatic信息存储.游戏音效音量 = 0f;
            背景音乐开关.GetComponent<Toggle>().isOn = GameStatic信息存储.背景音乐开关;
            游戏音效开关.GetComponent<Toggle>().isOn = GameStatic信息存储.游戏音效开关;
            GameStatic信息存储.游戏音效音量 = 1f;
        }
    }
    void Start() {
        // A true flag means muted: 背景音乐开关 true gives volume 0 and false gives 1. The same mapping
        // sets the shared effect volume that every PlayClipAtPoint call here reads.
        GetComponent<AudioSource>().volume = GameStatic信息存储.背景音乐开关 ? 0f : 1;
        GameStatic信息存储.游戏音效音量 = GameStatic信息存储.游戏音效开关 ? 0f : 1f;
        StartCoroutine(color变化(绿屏));
        // The front clouds go from x to x-360 and back at speed 160. The back clouds go to x-500
        // at speed 80, and the trees go to x+300 at speed 100. Each loop repeats forever.
        YunDuo云朵初始化(YunDuo前面的云朵MovePosition,
                            new Vector3(YunDuo前面的云朵.transform.position.x, YunDuo前面的云朵.transform.position.y, 0),
                            new Vector3(YunDuo前面的云朵.transform.position.x - 360f, YunDuo前面的云朵.transform.position.y, 0),
                            YunDuo前面的云朵);
        YunDuo云朵初始化(YunDuo后面的云朵MovePosition,
                            new Vector3(YunDuo后面的云朵.transform.position.x, YunDuo后面的云朵.transform.position.y, 0),
                            new Vector3(YunDuo后面的云朵.transform.position.x - 500f, YunDuo后面的云朵.transform.position.y, 0),
                            YunDuo后面的云朵);
        YunDuo云朵初始化(Shu树林MovePosition,
                            new Vector3(Shu树林.transform.position.x, Shu树林.transform.position.y, 0),
                            new Vector3(Shu树林.transform.position.x + 300f, Shu树林.transform.position.y, 0),
                          Shu树林);
        iTween移动(YunDuo前面的云朵, YunDuo前面的云朵MovePosition, 160f);
        iTween移动(YunDuo后面的云朵, YunDuo后面的云朵MovePosition, 80f);
        iTween移动(Shu树林, Shu树林MovePosition, 100f);
    }
    private void iTween移动(GameObject obj, Vector3[] 移动数组, float speedfloat)//iTween 有个动画BUG必需要使用路径2个以上否则造成卡顿
  {
        iTween.MoveTo(obj, iTween.Hash("path", 移动数组, "speed", speedfloat, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear, "orienttopath", false, "lookahead", 0.0f));
    }
    /// <summary>
    /// Builds a start-end-start path so the looping tween returns to its start each cycle. It also
    /// snaps the object there with z at 0, so the first leg begins in place.
    /// </summary>
    private void YunDuo云朵初始化(Vector3[] 移动数组, Vector3 起点, Vector3 终点, GameObject obj)
    {
        移动数组[0] = 起点;
        移动数组[1] = 终点;
        移动数组[2] = 起点;
        obj.transform.position = 起点;
    }
    /// <summary>
    /// Waits 1 s, then steps the alpha from 0.9 down to 0 in ten 0.1 s steps, about 2 s in all, and
    /// destroys the overlay. The RGB stays at (0.2, 0.8, 0.3).
    /// </summary>
    IEnumerator color变化(GameObject 渐隐对象) {
        yield return new WaitForSeconds(1.0f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0.9f);
        yield return new WaitForSeconds(0.1f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0.8f);
        yield return new WaitForSeconds(0.1f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0.7f);
        yield return new WaitForSeconds(0.1f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0.6f);
        yield return new WaitForSeconds(0.1f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0.5f);
        yield return new WaitForSeconds(0.1f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0.4f);
        yield return new WaitForSeconds(0.1f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0.3f);
        yield return new WaitForSeconds(0.1f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0.2f);
        yield return new WaitForSeconds(0.1f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0.1f);
        yield return new WaitForSeconds(0.1f);
        渐隐对象.GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 0f);
        yield return new WaitForSeconds(0.1f);
        Destroy(渐隐对象);
    }
    public void 点击开始游戏按钮() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        // The offsets are taken from current positions. The start container slides 1200 left while
        // the map panel moves to its parent's x, both over 1 s.
        iTween.MoveTo(开始游戏容器, new Vector3(开始游戏容器.transform.position.x - 1200f, 开始游戏容器.transform.position.y, 0), 1.0f);
        iTween.MoveTo(地图选择面板, new Vector3(地图选择面板.transform.parent.gameObject.transform.position.x, 地图选择面板.transform.position.y, 0), 1.0f);
    }
    public void 点击游戏设置按钮() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        // The start container slides 1200 right, the opposite way from the start button, and
        // settings moves to its parent's x.
        iTween.MoveTo(开始游戏容器, new Vector3(开始游戏容器.transform.position.x + 1200f, 开始游戏容器.transform.position.y, 0), 1.0f);
        iTween.MoveTo(游戏设置容器, new Vector3(游戏设置容器.transform.parent.gameObject.transform.position.x, 游戏设置容器.transform.position.y, 0), 1.0f);
    }
    public void 点击关于作者按钮() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        // Scaling to one shows the about panel. 点击关于作者面板我知道了按钮 scales it back to zero and returns
        // the start container to its parent's x.
        iTween.ScaleTo(关于游戏面板, Vector3.one, 1.0f);
        iTween.MoveTo(开始游戏容器, new Vector3(开始游戏容器.transform.position.x + 1200f, 开始游戏容器.transform.position.y, 0), 1.0f);
    }
    public void 点击关于作者面板我知道了按钮() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        iTween.ScaleTo(关于游戏面板, Vector3.zero, 1.0f);
        iTween.MoveTo(开始游戏容器, new Vector3(开始游戏容器.transform.parent.gameObject.transform.position.x, 开始游戏容器.transform.position.y, 0), 1.0f);
    }
    public void 点击退出游戏按钮() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        Application.Quit();
    }

    public void 点击返回按钮() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        iTween.MoveTo(开始游戏容器, new Vector3(开始游戏容器.transform.parent.gameObject.transform.position.x, 开始游戏容器.transform.position.y, 0), 1.0f);
        // The start container returns to its parent's x. The settings container moves 1200 left of
        // wherever it stands now.
        iTween.MoveTo(游戏设置容器, new Vector3(游戏设置容器.transform.position.x - 1200f, 游戏设置容器.transform.position.y, 0), 1.0f);
    }

    public void 点击继续按钮() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        // The map panel slides 1200 left, and the difficulty panel moves to its parent's x.
        iTween.MoveTo(地图选择面板, new Vector3(地图选择面板.transform.position.x - 1200f, 地图选择面板.transform.position.y, 0), 1.0f);
        iTween.MoveTo(难度选择面板, new Vector3(难度选择面板.transform.parent.gameObject.transform.position.x, 难度选择面板.transform.position.y, 0), 1.0f);
    }

    public void 背景音乐开关按钮(bool isOn) {
        GameStatic信息存储.背景音乐开关 = isOn;
        GetComponent<AudioSource>().volume = isOn ? 0f : 1f;
        // The click uses the effect volume, so it follows 游戏音效开关 and not the music switch.
        AudioSource.PlayClipAtPoint(开关按钮声音, transform.position, GameStatic信息存储.游戏音效音量);
    }

    public void 游戏音效开关按钮(bool isOn) {
        GameStatic信息存储.游戏音效开关 = isOn;
        GameStatic信息存储.游戏音效音量 = isOn ? 0f : 1f;
        // The volume is set before the sound plays, so turning effects off (isOn true) silences
        // this switch's own click.
        AudioSource.PlayClipAtPoint(开关按钮声音, transform.position, GameStatic信息存储.游戏音效音量);
    }

    public void 地图左右切换按钮() {
        AudioSource.PlayClipAtPoint(开关按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        if (!Show更多地图敬请期待) {
            Instantiate(更多地图敬请期待);
            Show更多地图敬请期待 = true;
        }
    }
    
    public void Game难度选择_爆爽之路() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        // The static field keeps the chosen difficulty across the scene load that follows.
        GameStatic信息存储.GameNang难度 = GameNang游戏难度.爆爽;
        Application.LoadLevel("第一关");
    }
    public void Game难度选择_普通难度() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        GameStatic信息存储.GameNang难度 = GameNang游戏难度.普通;
        Application.LoadLevel("第一关");
    }
    public void Game难度选择_困难难度() {
        AudioSource.PlayClipAtPoint(点击按钮声音, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
        GameStatic信息存储.GameNang难度 = GameNang游戏难度.困难;
        Application.LoadLevel("第一关");
    }
}
