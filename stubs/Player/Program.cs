// Stand-in for the engine's player (host program): builds the startup scene, runs frames and reads typed commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    const float FrameTime = 1f / 60f;

    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        EngineHost.Start(BuildStartupScene);
        string line;
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            try
            {
                if (!Execute(line))
                {
                    break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[Player] " + e.Message);
            }
        }
        if (!EngineHost.QuitRequested)
        {
            Application.Quit();
        }
        Console.WriteLine("[Player] quit");
        return 0;
    }

    // The startup scene: the root with GameMain and the children it looks up, the canvas with the tips layer and the debug
    // overlay, the event system, and the parts nothing else starts.
    public static void BuildStartupScene()
    {
        var root = new GameObject("GameMain");
        new GameObject("FPS").transform.SetParent(root.transform, false);
        var logo = new GameObject(LookupTable.StringTable.GetString(57332));
        logo.transform.SetParent(root.transform, false);
        logo.AddComponent<Image>();
        logo.AddComponent<Button>();

        var canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();
        // A screen-space canvas: its centre sits at the screen's centre, so world positions are screen pixels.
        ((RectTransform)canvas.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
        canvas.transform.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        var tips = new GameObject("Tips");
        tips.transform.SetParent(canvas.transform, false);
        tips.AddComponent<HintPopup>();
        var debug = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI/DebugOverlay"), canvas.transform);
        debug.name = "Debug";

        var eventSystem = new GameObject("EventSystem");
        eventSystem.AddComponent<EventSystem>();
        eventSystem.AddComponent<TouchInputModule>();
        new GameObject("OnScreen").AddComponent<OnScreen>();
        new GameObject("UmengManager").AddComponent<UmengManager>();
        root.AddComponent<GameMain>();
    }

    static bool Execute(string line)
    {
        int space = line.IndexOf(' ');
        string command = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? string.Empty : line.Substring(space + 1);
        switch (command)
        {
            case "wait":
                Wait(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "show":
                Show();
                break;
            case "click":
                Click(Resolve(rest));
                break;
            case "type":
                Type(rest);
                break;
            case "drag":
                Drag(rest);
                break;
            case "key":
                EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true));
                EngineHost.Frame();
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("[Player] unknown command: " + command);
                break;
        }
        return true;
    }

    // Simulated time runs frame by frame; each frame also gives the network threads a moment, so a
    // server reply sent within a wait arrives within it.
    static void Wait(float seconds)
    {
        int frames = Mathf.Max(1, (int)Math.Round(seconds / FrameTime));
        for (int i = 0; i < frames && !EngineHost.QuitRequested; i++)
        {
            EngineHost.Frame();
            Thread.Sleep(3);
        }
    }

    static IEnumerable<GameObject> ActiveRoots()
    {
        return EngineHost.SceneRoots.Where(go => go && go.activeSelf);
    }

    static string PathOf(Transform t)
    {
        return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }

    // The screen as text: every active object that shows a text or takes input, by path.
    static void Show()
    {
        foreach (var root in ActiveRoots())
        {
            ShowTree(root.transform);
        }
        foreach (var label in EngineHost.GuiLabels)
        {
            Console.WriteLine("[gui] " + label);
        }
    }

    static void ShowTree(Transform t)
    {
        var parts = new List<string>();
        var button = t.GetComponent<Button>();
        if (button != null)
        {
            parts.Add(button.interactable ? "[button]" : "[button, disabled]");
        }
        var toggle = t.GetComponent<Toggle>();
        if (toggle != null)
        {
            parts.Add(toggle.isOn ? "[toggle on]" : "[toggle off]");
        }
        var input = t.GetComponent<InputField>();
        if (input != null)
        {
            parts.Add("[input] \"" + input.text + "\"");
        }
        var text = t.GetComponent<Text>();
        if (text != null && !string.IsNullOrEmpty(text.text))
        {
            parts.Add("\"" + text.text.Replace("\n", "\\n") + "\"");
        }
        if (parts.Count > 0)
        {
            Console.WriteLine(PathOf(t) + " " + string.Join(" ", parts));
        }
        foreach (Transform child in t)
        {
            if (child.gameObject.activeSelf)
            {
                ShowTree(child);
            }
        }
    }

    // A path names a root object and then its children, as Transform.Find reads them.
    static GameObject Find(string path)
    {
        foreach (var root in ActiveRoots())
        {
            if (path == root.name)
            {
                return root;
            }
            if (path.StartsWith(root.name + "/"))
            {
                var found = root.transform.Find(path.Substring(root.name.Length + 1));
                if (found != null)
                {
                    return found.gameObject;
                }
            }
        }
        return null;
    }

    static GameObject Resolve(string path)
    {
        var go = Find(path);
        if (go == null || !go.activeInHierarchy)
        {
            throw new InvalidOperationException("no active object at " + path);
        }
        return go;
    }

    // Splits "PATH rest..." where PATH may hold spaces: the longest prefix that names an active object.
    static GameObject ResolvePrefix(string text, out string rest)
    {
        var words = text.Split(' ');
        for (int n = words.Length; n > 0; n--)
        {
            var go = Find(string.Join(" ", words.Take(n)));
            if (go != null && go.activeInHierarchy)
            {
                rest = string.Join(" ", words.Skip(n));
                return go;
            }
        }
        throw new InvalidOperationException("no active object at the start of " + text);
    }

    static void Click(GameObject go)
    {
        var button = go.GetComponent<Button>();
        var toggle = go.GetComponent<Toggle>();
        if (button != null && button.enabled && button.interactable)
        {
            button.onClick.Invoke();
        }
        else if (toggle != null && toggle.interactable)
        {
            toggle.isOn = !toggle.isOn;
        }
        else
        {
            throw new InvalidOperationException(go.name + " takes no click");
        }
        EngineHost.Frame();
    }

    static void Type(string args)
    {
        string text;
        var go = ResolvePrefix(args, out text);
        var input = go.GetComponent<InputField>();
        if (input == null)
        {
            throw new InvalidOperationException(go.name + " takes no text");
        }
        input.text = text;
        EngineHost.Frame();
    }

    // drag FROM TO SLOT: the pointer takes FROM, moves to slot SLOT among TO's children (0 = before the first), and lets go
    // there, through the event-system handlers. A TO that is no drop target just receives nothing: the tile is let go outside.
    static void Drag(string args)
    {
        string rest;
        var from = ResolvePrefix(args, out rest);
        int split = rest.LastIndexOf(' ');
        var to = Resolve(rest.Substring(0, split));
        int slot = int.Parse(rest.Substring(split + 1));

        var data = new PointerEventData(EventSystem.current) { pointerDrag = from };
        EngineHost.MousePosition = from.transform.position;
        EngineHost.MouseButton = true;
        data.position = EngineHost.MousePosition;
        Send<IPointerDownHandler>(from, h => h.OnPointerDown(data));
        Send<IBeginDragHandler>(from, h => h.OnBeginDrag(data));
        EngineHost.Frame();

        var target = SlotPosition(to.transform, slot);
        var left = from.transform.parent;
        EngineHost.MousePosition = target;
        data.position = target;
        // Handlers run only on this object. Unity's event system would also climb to the nearest
        // parent that has a handler.
        if (left != null && !IsUnder(to.transform, left))
        {
            Send<IPointerExitHandler>(left.gameObject, h => h.OnPointerExit(data));
        }
        Send<IDragHandler>(from, h => h.OnDrag(data));
        Send<IPointerEnterHandler>(to, h => h.OnPointerEnter(data));
        for (int i = 0; i < 10; i++)
        {
            Send<IDragHandler>(from, h => h.OnDrag(data));
            EngineHost.Frame();
        }
        Send<IDropHandler>(to, h => h.OnDrop(data));
        Send<IEndDragHandler>(from, h => h.OnEndDrag(data));
        EngineHost.MouseButton = false;
        Send<IPointerUpHandler>(from, h => h.OnPointerUp(data));
        Wait(0.5f);
    }

    static bool IsUnder(Transform t, Transform ancestor)
    {
        for (; t != null; t = t.parent)
        {
            if (t == ancestor)
            {
                return true;
            }
        }
        return false;
    }

    static Vector3 SlotPosition(Transform area, int slot)
    {
        var tiles = new List<Transform>();
        foreach (Transform child in area)
        {
            if (child.gameObject.activeSelf)
            {
                tiles.Add(child);
            }
        }
        if (tiles.Count == 0)
        {
            return area.position;
        }
        float step = tiles.Count > 1 ? tiles[1].position.x - tiles[0].position.x : 160f;
        float x = slot <= 0 ? tiles[0].position.x - step / 2
            : slot >= tiles.Count ? tiles[tiles.Count - 1].position.x + step / 2
            : (tiles[slot - 1].position.x + tiles[slot].position.x) / 2;
        return new Vector3(x, tiles[0].position.y, 0);
    }

    static void Send<T>(GameObject go, Action<T> call) where T : class
    {
        if (!go)
        {
            return;
        }
        foreach (var handler in go.GetComponents<Component>().OfType<T>().ToList())
        {
            call(handler);
        }
    }
}
