using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scenes of the build, by the build indices that the scripts load, made in code where the
/// engine would load scene files. Objects are blank where art would be; their public fields are
/// set as in the Inspector.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        SceneManager.builders[0] = Splash;
        SceneManager.builders[1] = ModeSelect;
        SceneManager.builders[2] = RingSelect;
        SceneManager.builders[3] = Game;
        SceneManager.builders[4] = Menu;
    }

    static void Splash()
    {
        var ads = New("ads", tag: "ads");
        var music = ads.AddComponent<AudioSource>();
        music.Play();
        ads.AddComponent<Dontdestoryobject>().buttinsound = music;
        ads.AddComponent<GoogleMobileAdsDemoScript>();
        New("loading").AddComponent<loading>();
    }

    static void ModeSelect()
    {
        New("modes").AddComponent<modescript>().btnsound = Audio("btnsound");
    }

    static void RingSelect()
    {
        var manager = New("ringselect").AddComponent<ringselectmanger>();
        manager.btnsound = Audio("btnsound");
        manager.Esay = New("Esay", active: false);
        manager.Esaybtn = Choices(manager.Esay, "ring", 6, out manager.esaycheck);
        manager.Middem = New("Middem", active: false);
        manager.middembtn = Choices(manager.Middem, "ring", 6, out manager.middemcheck);
        manager.hard = New("hard", active: false);
        manager.hardbtn = Choices(manager.hard, "ring", 6, out manager.hardcheck);
        var shop = manager.Esay.AddComponent<circelshop>();
        shop.rings = manager.Esaybtn;
        shop.check = manager.esaycheck;
        shop.buttonsound = manager.btnsound;
    }

    static void Game()
    {
        var manager = New("Gamemanger").AddComponent<Gamemanager>();
        manager.btnsound = Audio("btnsound");
        manager.Gameovercanvas = New("GameoverCanvas", active: false);
        manager.Videobackground = New("Videobackground", manager.Gameovercanvas);
        manager.Gameoverpopup = New("Gameoverpopup", manager.Gameovercanvas, false);
        manager.Vidonotlodedpopup = New("Vidonotlodedpopup", active: false);
        var fields = new
        {
            GameoverCanvas = manager.Gameovercanvas,
            manager.Videobackground,
            manager.Gameoverpopup,
            Score = New("Score").AddComponent<Text>(),
            Hscore = New("Hscore").AddComponent<Text>(),
            Taptext = New("Taptext"),
            tap = Audio("tap"),
            gameover = Audio("gameover")
        };
        manager.Ball1 = Pointer<ballpointscript, ball>("ballpoint", 1.36f, 0, fields);
        manager.Ball2 = Pointer<middemballpointer, middemball>("middemballpointer", 1.15f, -0.60f, fields);
        manager.Ball3 = Pointer<hardballpoint, Hardball>("hardballpoint", 1.23f, -0.38f, fields);
        manager.balls = new[] { manager.Ball1, manager.Ball2, manager.Ball3 }.Select(b => b.transform.parent.gameObject).ToArray();
        manager.Esayring = Rings("Esayring", 1.36f, 0, "Magenta", "Cyan", "Yellow", "Pink");
        manager.Middemring = Rings("Middemring", 1.15f, -0.60f, "Magenta", "Cyan", "Yellow", "Pink", "red", "blue");
        manager.Hardring = Rings("Hardring", 1.23f, -0.38f, "Magenta", "Cyan", "Yellow", "Pink", "red", "blue", "orange", "nevi");
    }

    static void Menu()
    {
        var menu = New("menu").AddComponent<playareascript>();
        menu.btnsound = Audio("btnsound");
        menu.maincanvas = New("maincanvas");
        menu.ownads = New("ownads", menu.maincanvas);
        menu.settingscanvas = New("settingscanvas", active: false);
        menu.Soundonimg = New("Soundonimg", menu.settingscanvas);
        menu.Soundoffimg = New("Soundoffimg", menu.settingscanvas);
        menu.musiconimg = New("musiconimg", menu.settingscanvas);
        menu.musicoffimg = New("musicoffimg", menu.settingscanvas);
        menu.vibrateonimg = New("vibrateonimg", menu.settingscanvas);
        menu.vibrateofimg = New("vibrateofimg", menu.settingscanvas);
        menu.quitpopup = New("quitpopup", active: false);
        var shop = New("Ballshop", menu.maincanvas).AddComponent<Ballshop>();
        shop.buttonsound = menu.btnsound;
        shop.balls = Choices(shop.gameObject, "ball", 3, out shop.Check);
    }

    static GameObject New(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.parent = parent?.transform;
        gameObject.SetActive(active);
        return gameObject;
    }

    static AudioSource Audio(string name)
    {
        return New(name).AddComponent<AudioSource>();
    }

    /// <summary>
    /// A shop's buttons, one a choice, each with its check mark.
    /// </summary>
    static Button[] Choices(GameObject parent, string name, int count, out GameObject[] checks)
    {
        var buttons = new Button[count];
        checks = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            buttons[i] = New(name + i, parent).AddComponent<Button>();
            checks[i] = New("check" + i, parent);
        }
        return buttons;
    }

    /// <summary>
    /// A pointer tagged "Player" that turns about the ring's centre, and its ball, "Circle", at
    /// (x, y), where Givereward puts it back. Returns the ball.
    /// </summary>
    static GameObject Pointer<TPointer, TBall>(string name, float x, float y, object fields)
        where TPointer : Component, new()
        where TBall : Component, new()
    {
        var pointer = New(name, tag: "Player");
        pointer.AddComponent<TPointer>();
        var circle = New("Circle", pointer);
        circle.transform.position = new Vector3(x, y, 0);
        circle.AddComponent<SpriteRenderer>();
        var ball = circle.AddComponent<TBall>();
        // As the Inspector does: the fields are set by name.
        foreach (var field in fields.GetType().GetProperties())
        {
            typeof(TBall).GetField(field.Name).SetValue(ball, field.GetValue(fields));
        }
        return circle;
    }

    /// <summary>
    /// A mode's six rings, hidden until Gamemanager turns the chosen one on. Each has a segment a
    /// colour, tagged with its name, at even angles from the ball's start at (x, y), where the
    /// first colour's segment lies.
    /// </summary>
    static GameObject[] Rings(string name, float x, float y, params string[] colours)
    {
        var rings = new GameObject[6];
        for (int i = 0; i < rings.Length; i++)
        {
            rings[i] = New(name + i, active: false);
            for (int s = 0; s < colours.Length; s++)
            {
                double angle = Math.Atan2(y, x) + 2 * Math.PI * s / colours.Length;
                var segment = New(colours[s], rings[i], tag: colours[s]);
                segment.transform.position = new Vector3((float)Math.Cos(angle), (float)Math.Sin(angle), 0);
                segment.AddComponent<Collider2D>();
            }
        }
        return rings;
    }
}
