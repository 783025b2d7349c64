// The start: does Unity's part as the host. It builds the scene as its file would, calls Awake then Start
// on every script, lets a frame pass (the user answers the permission prompt), then presses one button a line
// from standard input, as NGUI's buttons do, and prints the screen after the start and after each button.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Passing --deny-camera makes the user refuse the permission prompt; otherwise the prompt is
// accepted.
var scene = new Scene(args.Contains("--deny-camera"));
Console.WriteLine(scene.Screen());
string button;
// ReadLine returns null at end of input, ending the loop; the screen is printed after every line,
// even one naming no button.
while ((button = Console.ReadLine()) != null)
{
    scene.Press(button.Trim());
    Console.WriteLine(scene.Screen());
}

public class Scene
{
    public Main main;
    public SelectLevel selectLevel;
    public UITexture background;
    /// <summary>
    /// The order of addition is the order of Awake and Start and of Press's search, so an earlier
    /// script wins a shared method name.
    /// </summary>
    List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    List<IEnumerator> coroutines = new List<IEnumerator>();

    public Scene(bool denyCamera)
    {
        // Application's fields are static and outlive a Scene, so each scene resets them; granted
        // 0 means nothing is allowed yet, as on a first launch.
        Application.userAllows = !denyCamera;
        Application.granted = 0;
        main = Add<Main>("Main");
        main.levels = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            var weapon = Add<Weapon>("Weapon" + (i + 1));
            weapon.blueSprite = new Sprite { name = "blue" };
            weapon.greenSprite = new Sprite { name = "green" };
            weapon.redSprite = new Sprite { name = "red" };
            weapon.laserSprite = new GameObject("Laser").AddComponent<UI2DSprite>();
            weapon.laserSprite.gameObject.SetActive(false);
            weapon.gameObject.SetActive(false);
            main.levels[i] = weapon.gameObject;
        }
        main.levelSound = new[] { new AudioClip { name = "laser1" }, new AudioClip { name = "laser2" } };
        main.onSprite = new Sprite { name = "on" };
        main.offSprite = new Sprite { name = "off" };
        main.powerButtonSprite = new GameObject("PowerButton").AddComponent<UI2DSprite>();
        main.powerButtonSprite.sprite2D = main.offSprite;
        main.colorTweens = new[] { "Blue", "Green", "Red" }.Select(name => new GameObject(name).AddComponent<TweenColor>()).ToArray();
        Add<Menu>("Menu");
        Add<SoundPlayer>("SoundPlayer").gameObject.AddComponent<AudioSource>();
        selectLevel = Add<SelectLevel>("SelectLevel");
        selectLevel.levels = Enumerable.Range(1, 6).Select(i => new GameObject("Preview" + i)).ToArray();
        foreach (var preview in selectLevel.levels)
            preview.SetActive(false);
        selectLevel.levelSelectContainer = new GameObject("LevelSelectContainer");
        selectLevel.gameContainer = new GameObject("GameContainer");
        background = new GameObject("Background").AddComponent<UITexture>();
        background.material = new Material();
        scripts.Add(background.gameObject.AddComponent<WebCamHandler>());
        // Every Awake finishes before any Start, so a Start can rely on statics such as
        // Menu.Instance that an Awake sets.
        Call("Awake");
        Call("Start");
        // This one frame answers a prompt opened during Start and resumes the coroutines waiting
        // on it; no later frame runs.
        Frame();
    }

    T Add<T>(string name) where T : MonoBehaviour, new()
    {
        var script = new GameObject(name).AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    void Call(string message)
    {
        // Only non-public instance methods are found; a void method gives null from Invoke, while
        // a coroutine runs to its first yield and is kept only if it yielded.
        foreach (var script in scripts)
            if (script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null) is IEnumerator coroutine && coroutine.MoveNext())
                coroutines.Add(coroutine);
    }

    // A frame passes: the prompt is answered, and each coroutine whose operation is done goes on.
    void Frame()
    {
        Application.AnswerPrompt();
        // A coroutine goes on when its current value is not an AsyncOperation or the operation is
        // done, and is dropped once MoveNext returns false; one waiting on an unfinished operation
        // stays.
        coroutines.RemoveAll(coroutine => (coroutine.Current as AsyncOperation)?.isDone != false && !coroutine.MoveNext());
    }

    // Calls the public parameterless method of that name on the first script that has it.
    public void Press(string button)
    {
        // Type.EmptyTypes matches only methods without parameters; if no script has the name,
        // nothing happens.
        foreach (var script in scripts)
            if (script.GetType().GetMethod(button, Type.EmptyTypes) is MethodInfo method)
            {
                method.Invoke(script, null);
                return;
            }
    }

    public string Screen()
    {
        // With no active gun script the laser shows as -.
        var laser = main.activeGunScript?.laserSprite;
        var camera = background.mainTexture as WebCamTexture;
        return $"{Menu.Instance.state} | preview {Shown(selectLevel.levels)} | weapon {Shown(main.levels)}"
            + " | laser " + (laser == null ? "-" : (laser.gameObject.activeSelf ? "on " : "off ") + laser.sprite2D.name)
            + $" | power {main.powerButtonSprite.sprite2D.name} | buttons {string.Join(" ", main.colorTweens.Select(tween => tween.direction))}"
            + " | camera " + (camera != null && camera.isPlaying ? $"{camera.deviceName} {camera.requestedWidth}x{camera.requestedHeight}" : "off");
    }

    static string Shown(GameObject[] objects)
    {
        // Positions are 1-based: with only objects[1] active the result is 2, and with none it is
        // -.
        var shown = Enumerable.Range(1, objects.Length).Where(i => objects[i - 1].activeSelf);
        return shown.Any() ? string.Join(",", shown) : "-";
    }
}
