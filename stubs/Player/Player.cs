// Stand-in for the Unity player, which can't be had here. Engine scenes are not written: this console
// program builds each scene's objects in code as the scene would hold them, with blank placeholders for
// art, prefabs kept out of the scene until instantiated, and every AudioClip a placeholder named after
// the field it fills. It runs the frames on the stand-in engine and turns typed commands, one a line, into
// the clicks and taps that Unity would send, printing the screen as text after each one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    static readonly List<Component> built = new List<Component>();

    public static void Main()
    {
        Open();
        Console.WriteLine(Screen());
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
        {
            var scene = Engine.scene;
            var said = Do(line);
            Console.WriteLine("> " + line + "\n" + said + (Engine.scene != scene ? "loaded " + Engine.scene + "\n" : "") + Screen() + (Engine.quit ? "\nquit" : ""));
        }
    }

    public static void Open()
    {
        Engine.scenes["开始游戏场景"] = 开始游戏场景;
        Engine.scenes["第一关"] = 第一关;
        Engine.quit = false;
        Time.timeScale = 1;
        Engine.sounds.Clear();
        Engine.Load("开始游戏场景");
    }

    // click Class.method [true|false], tap R C, tap NAME, wait S. A click or tap ends its frame.
    public static string Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string said;
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out var seconds))
        {
            Engine.Run(seconds);
            return "";
        }
        if (words.Length == 3 && words[0] == "tap" && int.TryParse(words[1], out var row) && int.TryParse(words[2], out var column))
            said = Tap(Animals().FirstOrDefault(a => Cell(a) == (row, column))?.gameObject, line);
        else if (words.Length == 2 && words[0] == "tap")
            said = Tap(GameObject.Find(words[1]), line);
        else if (words.Length is 2 or 3 && words[0] == "click")
            said = Click(words[1], words.Length == 3 ? words[2] : null);
        else
            return "unknown command: " + line + "\n";
        if (said == "") Engine.Step();
        return said;
    }

    static string Tap(GameObject target, string line)
    {
        if (target == null) return "nothing there: " + line + "\n";
        target.SendMessage("OnMouseDown");
        return "";
    }

    // A toggle wired to the method takes the value and calls it, as Unity's OnValueChanged; else the method
    // is called as a button's OnClick.
    static string Click(string target, string value)
    {
        var parts = target.Split('.');
        var type = parts.Length == 2 ? typeof(GameConrtoller).Assembly.GetType(parts[0]) : null;
        var component = type == null ? null : Engine.objects.Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
        var method = component?.GetType().GetMethod(parts[1]);
        if (method == null || method.GetParameters().Length != (value == null ? 0 : 1) || value is not (null or "true" or "false"))
            return "unknown: click " + target + " " + value + "\n";
        var toggle = Engine.objects.Select(g => g.GetComponent<Toggle>()).FirstOrDefault(t => t?.onValueChanged?.Method == method);
        if (toggle != null) toggle.isOn = value == "true";
        else method.Invoke(component, value == null ? null : new object[] { value == "true" });
        return "";
    }

    public static IEnumerable<DongWu> Animals() => Engine.objects.Select(g => g.GetComponent<DongWu>()).Where(a => a != null);

    // The cell an animal is drawn in: x = -16 + column * 4.9, y = -14.2 + row * 4.8.
    public static (int row, int column) Cell(DongWu a) =>
        ((int)Math.Round((a.transform.position.y + 14.2) / 4.8), (int)Math.Round((a.transform.position.x + 16) / 4.9));

    // Top row first; the selected animal is marked with *.
    public static string[] Board()
    {
        var cells = new string[8, 6];
        var selected = GameObject.Find("选中效果(Clone)")?.transform.parent;
        foreach (var a in Animals())
        {
            var (row, column) = Cell(a);
            if (row is >= 0 and < 8 && column is >= 0 and < 6) cells[row, column] = a.当前动物类型 + (a.transform == selected ? "*" : "");
        }
        return Enumerable.Range(0, 8).Reverse().Select(r => string.Join(" ", Enumerable.Range(0, 6).Select(c => (cells[r, c] ?? ".").PadRight(2)))).ToArray();
    }

    public static string Screen()
    {
        var screen = new StringBuilder("[" + Engine.scene + "]\n");
        var canvas = GameObject.Find("Canvass");
        var effects = new List<GameObject>();
        foreach (var g in Engine.objects)
        {
            if (g.GetComponent<Text>() is Text text) screen.Append($"{g.name}: {text.text}\n");
            if (g.GetComponent<Toggle>() is Toggle toggle) screen.Append($"{g.name}: {(toggle.isOn ? "on" : "off")}\n");
            if (g.GetComponent<AudioSource>() is AudioSource music) screen.Append($"music volume {music.volume}\n");
            if (g.GetComponent<Image>() is Image image) screen.Append($"{g.name} alpha {image.color.a:0.##}\n");
            else if (canvas != null && g.transform.parent == canvas.transform)
                screen.Append($"{g.name} x {g.transform.position.x - canvas.transform.position.x:0} scale {g.transform.localScale.x:0.##}\n");
            if (g.GetComponent<暂停按钮>() != null) screen.Append($"{g.name} scale {g.transform.localScale.x:0.##}\n");
            if (g.GetComponent<道具栏属性>() != null || g.GetComponent<道具栏属性_消除>() != null) screen.Append($"{g.name} angle {g.transform.eulerAngles.z % 360:0}\n");
            if (g.transform.parent == null && g.name.EndsWith("(Clone)") && g.GetComponent<DongWu>() == null && g.transform.localScale.x > 0) effects.Add(g);
        }
        if (Engine.scene == "第一关") screen.Append(string.Join("\n", Board()) + "\n");
        if (effects.Count > 0)
            screen.Append("effects: " + string.Join(", ", effects.GroupBy(e => e.name).Select(e => e.Count() > 1 ? $"{e.Key} x{e.Count()}"
                : $"{e.Key} at ({e.First().transform.position.x:0.#}, {e.First().transform.position.y:0.#}) scale {e.First().transform.localScale.x:0.#}")) + "\n");
        if (Engine.sounds.Count > 0)
            screen.Append("sounds: " + string.Join(", ", Engine.sounds.GroupBy(s => s).Select(s => $"{s.Key.clip}{(s.Count() > 1 ? " x" + s.Count() : "")} ({s.Key.volume:0.##})")) + "\n");
        Engine.sounds.Clear();
        return screen.ToString();
    }

    static GameObject Make(string name, params Type[] components)
    {
        var g = new GameObject(name);
        foreach (var type in components) built.Add(g.AddComponent(type));
        return named[name] = g;
    }

    static GameObject Under(GameObject g, GameObject parent, float x)
    {
        g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, 0, 0);
        return g;
    }

    // As the scene file does: each public field left empty gets the object of its name, or that object's
    // component of the field's type; an AudioClip field gets a placeholder clip named after it.
    static void Wire()
    {
        foreach (var c in built)
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
                if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
                else if (named.TryGetValue(f.Name, out var g)) f.SetValue(c, f.FieldType == typeof(GameObject) ? g : g.GetComponent(f.FieldType));
        named.Clear();
        built.Clear();
    }

    static void 开始游戏场景()
    {
        Make("Main Camera");
        var canvas = Make("Canvass");
        canvas.transform.position = new Vector3(600, 400, 0);
        var ui = Make("UiController", typeof(AudioSource), typeof(UiController)).GetComponent<UiController>();
        Under(Make("绿屏", typeof(Image)), canvas, 0).GetComponent<Image>().color = new Color(0.2f, 0.8f, 0.3f, 1);
        foreach (var (name, x) in new[] { ("YunDuo后面的云朵", 0f), ("YunDuo前面的云朵", 0f), ("Shu树林", 0f), ("开始游戏容器", 0f), ("游戏设置容器", -1200f), ("地图选择面板", 1200f), ("难度选择面板", 1200f), ("关于游戏面板", 0f) })
            Under(Make(name), canvas, x);
        named["关于游戏面板"].transform.localScale = Vector3.zero;
        Under(Make("背景音乐开关", typeof(Toggle)), named["游戏设置容器"], 0).GetComponent<Toggle>().onValueChanged = ui.背景音乐开关按钮;
        Under(Make("游戏音效开关", typeof(Toggle)), named["游戏设置容器"], 0).GetComponent<Toggle>().onValueChanged = ui.游戏音效开关按钮;
        Engine.Prefab(Make("更多地图敬请期待", typeof(RectTransform), typeof(延时自动销毁))).transform.localScale = Vector3.zero;
        Wire();
    }

    static void 第一关()
    {
        var camera = Make("Main Camera");
        Make("GameConrtoller", typeof(AudioSource), typeof(GameConrtoller)).GetComponent<GameConrtoller>().AudioMain = camera.transform;
        var kinds = Enumerable.Range(0, 9).Select(i => Engine.Prefab(Make("动物" + i))).ToArray();
        Engine.Prefab(Make("动物父类", typeof(DongWu))).GetComponent<DongWu>().DongWuList = kinds;
        Make("动物父类的父类");
        foreach (var name in new[] { "选中效果", "登场动画_兔", "登场动画_企鹅", "登场动画_松鼠", "登场动画_熊猫" }) Engine.Prefab(Make(name));
        Engine.Prefab(Make("添加道具动画", typeof(添加幸运道具脚本))).transform.localScale = Vector3.zero;
        Engine.Prefab(Clip(Make("消除后爆炸效果", typeof(爆炸动画脚本)), 0.5f, "Destroys"));
        Engine.Prefab(Clip(Make("幸运动画", typeof(幸运动画消毁控制)), 1f, "JunYunDestroy"));
        Make("暂停图标", typeof(暂停按钮)).transform.localScale = Vector3.zero;
        foreach (var type in new[] { typeof(得分显示), typeof(Show游戏时间), typeof(Show系统时间), typeof(炸弹道具数量显示), typeof(消除道具数量显示) })
            Make(type.Name, typeof(Text), type);
        named["Show系统时间"].GetComponent<Show系统时间>().temp = named["Show系统时间"].GetComponent<Text>();
        Make("炸弹道具栏", typeof(道具栏属性)).transform.position = new Vector3(-10.1f, -20.6f, 0);
        Make("消除道具栏", typeof(道具栏属性_消除)).transform.position = new Vector3(4, -22, 0);
        Wire();
    }

    static GameObject Clip(GameObject g, float length, string end)
    {
        var clip = g.AddComponent<动画片段>();
        clip.长度 = length;
        clip.结束事件 = end;
        return g;
    }
}

// Stand-in for the clip that an Animator plays: at its end, after a fixed length, it calls the clip's event.
class 动画片段 : MonoBehaviour
{
    public float 长度;
    public string 结束事件;
    float 已播放;

    void Update()
    {
        if ((已播放 += Time.deltaTime) >= 长度) gameObject.SendMessage(结束事件);
    }
}
