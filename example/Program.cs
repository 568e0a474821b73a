// The start: plays the game in the stand-in engine (stubs/), doing the engine's part only. It registers
// the scenes in build order, builds each in code with the game's scripts and their fields set as a scene
// would (no scene files; sprites are blank placeholders), runs frames, and clicks and presses keys as a
// player would. What the game does stays in src/.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Stubs;

public static class Game
{
    /// <summary>
    /// Host.AddScene appends, so each scene's build index is its place in this list: Splash 0, Menu
    /// 1, Select 2 and GamePlay 0 3. A load by name looks for an exact match here, so the
    /// NextScenes strings set below must spell these names. An unknown name only prints a message
    /// and loads nothing.
    /// </summary>
    public static void AddScenes()
    {
        Host.AddScene("Splash", () => Add<splControl>("Splash"));
        Host.AddScene("Menu", Menu);
        Host.AddScene("Select", Select);
        Host.AddScene("GamePlay 0", GamePlay);
    }

    /// <summary>
    /// The new object registers itself with Host when it is constructed. The parent setter keeps
    /// world position, so a child made here keeps the world origin and takes whatever local offset
    /// that needs.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        return go;
    }

    /// <summary>
    /// While Host.Open runs a scene's build, Wake is held back. Awake and OnEnable therefore wait
    /// until the whole scene is built, so fields set after Add are already in place when Awake
    /// reads them.
    /// </summary>
    static T Add<T>(string name, Transform parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();

    /// <summary>
    /// The names run from "blank 0" to "blank N-1", and none carries art.
    /// </summary>
    static Sprite[] Sprites(int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = "blank " + i }).ToArray();

    /// <summary>
    /// The more-games icon prefab that Type1Control, Type2Control and Type3Control copy.
    /// </summary>
    public static GameObject MoreGameItem()
    {
        // Host.Prefab keeps the item outside the scene: it gets no messages, Find skips it and
        // scene loads leave it alone. Its fields point at its own RectTransform, Image and
        // Animator, and Host.Copy re-points them at the copy's own parts whenever a control
        // instantiates it.
        var prefab = Host.Prefab("MoreGameItem");
        var item = prefab.AddComponent<itemMoreGame>();
        item._rect = prefab.AddComponent<RectTransform>();
        item._img = prefab.AddComponent<Image>();
        item._ani = prefab.AddComponent<Animator>();
        return prefab;
    }

    static void Menu()
    {
        var menu = Add<MenuDemoControl>("Menu");
        menu.NextScenes = "Select";
        menu._loading = Add<LoadingScenesControll>("Loading");
        // It is hidden during the build, so Open's wake skips it. Its Awake and OnEnable come only
        // when something activates it.
        menu._loading.gameObject.SetActive(false);
        var quit = Add<Type3Control>("MoreGameQuit");
        quit.sizeObj = new Vector2(300, 300);
        quit.ObjProfile = new[] { new Obj2 { _package = "com.example.quitpick", _sprite = new Sprite() } };
        quit.ObjMore = MoreGameItem();
        menu.MoreGameQuit = quit.gameObject;
        menu.MoreGameQuit.SetActive(false);
        var list = new GameObject("MoreGames").AddComponent<Type1Control>();
        // The RectTransform replaces the object's Transform, so it has to be added before Content
        // is parented. After that, list.transform names the RectTransform, whose children Host's
        // wake walks, so Content is reached. In the other order, Content would hang under the
        // discarded Transform and never be woken.
        list._rect = list.gameObject.AddComponent<RectTransform>();
        list._rectContent = new GameObject("Content").AddComponent<RectTransform>();
        list._rectContent.parent = list.transform;
        list.SizeScrollView = new Vector2(240, 600);
        list.sizeObj = new Vector2(200, 200);
        list.distanceObj = new Vector2(20, 20);
        var sprites = Sprites(3);
        // This makes three entries, with packages com.example.game0 to com.example.game2, each
        // paired with the blank sprite of the same index.
        list.ObjProfile = sprites.Select((s, i) => new Obj { _package = "com.example.game" + i, _sprite = s }).ToArray();
        list.ObjMore = MoreGameItem();
    }

    static void Select()
    {
        // Its own menu script: Start restores time, which Play froze for the loading screen.
        Add<MenuDemoControl>("Menu").NextScenes = "GamePlay 0";
        // Level indexes run from 1 to 3. Each renderer starts white, and Main reports a level as
        // locked only if its renderer turns black.
        for (int i = 1; i <= 3; i++)
        {
            var level = Add<levelControl>("Level " + i);
            level.index = i;
            level._render = level.gameObject.AddComponent<SpriteRenderer>();
        }
        var sl = Add<slnvControl>("Characters");
        sl.nv = new nvControl[3];
        for (int i = 0; i < 3; i++)
        {
            // The characters are children of the Characters object, so Open wakes them through it,
            // and each points back at it through _sl.
            var nv = sl.nv[i] = Add<nvControl>("Character " + i, sl.transform);
            nv._sl = sl;
            nv.index = i;
            nv.indexUnlock = i == 2 ? 2 : 0;
            nv._text = nv.gameObject.AddComponent<Text>();
            nv.img = nv.gameObject.AddComponent<Image>();
        }
        Player();
    }

    static void Player()
    {
        var player = Add<PlayerControl>("Player");
        // There are three looks, one per character, in nvControl index order.
        // PlayerControl.ChangeNv leaves active only the look whose index equals the saved "slnv"
        // value, which reads as 0 when it is unset.
        player.nv = Enumerable.Range(0, 3).Select(i => Obj("Look " + i, player.transform)).ToArray();
        player.effDie = Host.Prefab("EffDie");
        // The pieces are children of the prefab, so they are out of the scene as well. When Die
        // instantiates the prefab, Host.Copy clones the _rig array and points each element at the
        // copy's own piece.
        var pieces = Enumerable.Range(0, 4).Select(i => Add<Rigidbody2D>("Piece " + i, player.effDie.transform)).ToArray();
        player.effDie.AddComponent<EffDieControl>()._rig = pieces;
    }

    static void GamePlay()
    {
        // It starts at (0, -2, 0), and Main prints its position after two seconds of play.
        var move = Add<GroundMoveControl>("GroundMove");
        move.transform.position = new Vector3(0, -2, 0);
        move.speed = 2;
        move.DistanceMove = new Vector3(2, 0, 0);
        move.StartDirection = true;
        var circle = Add<GroundCircleMove>("GroundCircle");
        circle._targetParent = Obj("Centre").transform;
        circle._targetParent.position = new Vector3(5, 0, 0);
        // Obj keeps the new object at the world origin when it parents it. Centre already sits at
        // (5, 0, 0), so Target's local position becomes (-5, 0, 0), five units left of the centre.
        circle._target = Obj("Target", circle._targetParent).transform;
        circle.Ground = Obj("Ground").transform;
        circle.speedAround = 2;
        circle.radius = 1.5f;
        Add<Animator>("BounceGround").gameObject.AddComponent<bounceGroundControl>();
        Add<Animator>("IceGround").gameObject.AddComponent<iceGroundControl>();
        Add<rotationControl>("Spinner").speed = 90;
        var spawn = Add<SpawnTieuControl>("Spawner");
        // Rotation here is about Z only, so the spawner's right vector becomes (0, 1, 0), pointing
        // up.
        spawn.transform.Rotate(new Vector3(0, 0, 90));
        spawn.tieu = Host.Prefab("Tieu");
        // Tieu stays a prefab, so Find lists only the copies placed in the scene.
        spawn.tieu.AddComponent<phitieuControl>();
        (spawn.speed, spawn.delayDes, spawn.delaySpawn, spawn.TimeRangeTieu, spawn.countTieu) = (5, 2, 2, 0.5f, 3);
        var bg = Add<SpriteRenderer>("Background");
        bg.gameObject.AddComponent<changbgControl>().img = Sprites(3);
        var hp = Add<hpControl>("Lives");
        hp.hp = Enumerable.Range(0, 3).Select(i => Obj("Life " + i, hp.transform)).ToArray();
        Player();
        var lose = Obj("LosePanel");
        // It starts hidden, so Main can report whether it has been shown.
        lose.SetActive(false);
        Add<GameManagerDemo>("GameManager").losePanel = lose;
    }

    static void Main()
    {
        AddScenes();
        Host.Open(0);
        // One second is 50 frames of 0.02 s. Find only sees objects in whichever scene is loaded
        // by then.
        Host.Run(1);
        Show("More games", Host.Find<itemMoreGame>().Select(i => i._rect.localPosition.ToString()));
        Console.WriteLine("> Back");
        // A press takes effect on the next Step. Step swaps it into the keys that GetKeyDown
        // reads, for that one frame only, and then clears them.
        Host.Press(KeyCode.Escape);
        Host.Step(0.02f);
        Console.WriteLine("> Play");
        Host.Find<MenuDemoControl>()[0].Play();
        // This runs 255 frames of 0.02 s.
        Host.Run(5.1f);
        // A scene asked for during a frame loads at that frame's end, and its objects get Awake
        // and OnEnable then. Start comes only in the next Step, which this single frame supplies
        // before the reads below.
        Host.Step(0.02f);
        var nv = Host.Find<nvControl>();
        Show("Characters", nv.Select(n => n._text.text));
        Show("Levels", Host.Find<levelControl>().Select(l => l._render.color == Color.black ? "locked" : "open"));
        Console.WriteLine("> Unlock character 1");
        nv[1].CLick();
        Show("Characters", nv.Select(n => n._text.text));
        Show("Player shows", PlayerControl.Instance.nv.Where(n => n.activeSelf).Select(n => n.name));
        Console.WriteLine("> Level 1");
        Host.Find<levelControl>()[0].pick();
        // This runs 100 frames.
        Host.Run(2);
        Console.WriteLine("Moving platform at " + Host.Find<GroundMoveControl>()[0].transform.position);
        Console.WriteLine("Circling ground at " + Host.Find<GroundCircleMove>()[0].Ground.position);
        Console.WriteLine("Shurikens at " + string.Join(", ", Host.Find<phitieuControl>().Select(t => t.transform.position)));
        Console.WriteLine("> The player lands on the bounce and ice platforms");
        Host.Find<bounceGroundControl>()[0].Run();
        Host.Find<iceGroundControl>()[0].des();
        Show("Animators", Host.Find<Animator>().Select(a => a.gameObject.name + ": " + string.Join(" ", a.played)));
        var hp = Host.Find<hpControl>()[0];
        // Lives go 2, 1 and then 0. Each hit is followed by 0.6 s, which is 30 frames, before the
        // icons, the player and the lose panel are read.
        for (int lives = 2; lives >= 0; lives--)
        {
            Console.WriteLine("> The player is hit");
            hp.change(lives);
            Host.Run(0.6f);
            Show("Lives " + lives + ", icons", hp.hp.Select(h => h.activeSelf ? "on" : "off"));
            Console.WriteLine("Player shown: " + PlayerControl.Instance.gameObject.activeSelf + ", lose panel: " + GameManagerDemo.Instance.losePanel.activeSelf);
        }
    }

    /// <summary>
    /// Prints the label, then the items separated by commas.
    /// </summary>
    static void Show(string what, System.Collections.Generic.IEnumerable<string> items) => Console.WriteLine(what + ": " + string.Join(", ", items));
}
