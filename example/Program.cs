// The start: builds the build list's scenes in code (blank placeholder art and sound, named after
// their role) and plays them from commands read on standard input, one a line:
//   click NAME | click X Y | key KEY | hold KEY | release KEY | wait SECONDS | quit
// After each command it prints what the screen drew in the last frame and the new log lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
    // An object in the scene at world position (x, y, z), scaled (a collider's size), under parent.
    static GameObject Go(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = null, float scale = 1)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        g.transform.localScale = Vector3.one * scale;
        if (parent != null) g.transform.parent = parent.transform;
        if (tag != null) g.tag = tag;
        return g;
    }

    static GameObject With<T>(GameObject g) where T : Component { g.AddComponent<T>(); return g; }
    static GameObject Prefab(GameObject g) { Engine.Prefab(g); return g; }
    static Texture2D Tex(string name) { return new Texture2D { name = name, width = 256, height = 32 }; }
    static AudioClip Clip(string name) { return new AudioClip { name = name, length = 1f }; }

    // A skin of count styles, "style N" unless named.
    static GUISkin Skin(int count, params (int i, string name)[] named)
    {
        var skin = new GUISkin { customStyles = Enumerable.Range(0, count).Select(i => new GUIStyle { name = "style " + i }).ToArray() };
        foreach (var s in named) skin.customStyles[s.i].name = s.name;
        return skin;
    }

    // A projectile prefab: a small collider on a body that flies at speed along z, without gravity.
    static Rigidbody Projectile(string name, float speed)
    {
        GameObject g = With<BoxCollider>(Go(name, scale: 0.5f));
        var body = g.AddComponent<Rigidbody>();
        body.useGravity = false;
        body.velocity = new Vector3(0, 0, speed);
        Engine.Prefab(g);
        return body;
    }

    static void MainMenu()
    {
        var menu = With<AudioSource>(Go("Menu")).AddComponent<Menu>();
        menu.mySkin = Skin(10, (1, "background"), (2, "play"), (3, "share"), (4, "leaderboard"), (5, "credits"),
            (6, "music on"), (7, "music off"), (8, "sound on"), (9, "sound off"));
        menu.musicOff = Go("musicOff");
        menu.helpText = Tex("credits screen");
        menu.btn_click = Clip("button click");
    }

    static void LevelSelection()
    {
        var pick = With<AudioSource>(Go("LevelSelection")).AddComponent<Swapimg>();
        pick.CarSelectMenu = Skin(11, Enumerable.Range(1, 10).Select(i => (i, "level " + i)).Prepend((0, "locked")).ToArray());
        pick.levelselection = Tex("level selection");
        pick.btn_click = Clip("button click");
    }

    static void Level()
    {
        GUISkin hud = Skin(25, (3, "xp label"), (5, "count label"), (6, "count"), (7, "xp"), (12, "resume"), (13, "level selection"),
            (14, "main menu"), (16, "pause"), (17, "camera"), (18, "next"), (19, "hud count"), (24, "leaderboard"));
        GameObject controller = Go("GameController");
        var game = controller.AddComponent<GameControllerScript>();
        game.guiSkin = hud;
        game.tank_remain = Tex("tanks left");
        game.slodierremian = Tex("soldiers left");
        game.machine_gun = Tex("machine guns left");
        game.pause = Tex("pause panel");
        game.levelclr1 = Tex("level clear panel");
        game.gameOver1 = Tex("game over panel");
        controller.AddComponent<leaders>();
        controller.AddComponent<BackgroundSound>().musicOff = Go("musicOff");

        // The player's tank: arrow keys drive it, M or the Rocket button fires.
        GameObject tank = With<BoxCollider>(Go("Player Tank", y: 1, tag: "Player", scale: 4));
        var drive = tank.AddComponent<FirstPersonControl>();
        drive.moveTouchPad = Go("MoveTouchPad").AddComponent<Joystick>();
        drive.rotateTouchPad = Go("RotateTouchPad").AddComponent<Joystick>();
        drive.smokeL = With<ParticleEmitter>(Go("SmokeL", tank, -1.5f, 1, -2));
        drive.smokeR = With<ParticleEmitter>(Go("SmokeR", tank, 1.5f, 1, -2));
        drive.explosion = Prefab(Go("Tank Explosion"));
        GameObject mainCam = With<Camera>(Go("Main Camera", tank, 0, 6, -12));
        GameObject secondCam = With<Camera>(Go("Second Camera", tank, 0, 2, 1));
        secondCam.SetActive(false);

        // The turret's barrel lies along its x axis: TurretScript pushes its rocket along -right.
        GameObject turret = With<AudioSource>(Go("Turret", tank, 0, 1, 3));
        turret.transform.rotation = Quaternion.Euler(0, 90, 0);
        Go("TurrePosition", turret, 0, 1, 3);
        Go("TurretParticlePos", turret, 0, 1, 3);
        Transform flash = Prefab(Go("Muzzle Flash")).transform;
        Rigidbody rocket = Projectile("Rocket", 40);
        var rocketHit = rocket.gameObject.AddComponent<CannonBulletCollision>();
        rocketHit.ExplosionSound = Clip("explosion");
        rocketHit.smallExplosion = Prefab(Go("Small Explosion")).transform;
        rocketHit.dieEffectsPrefab = Prefab(Go("Tank Wreck")).transform;
        var fire = turret.AddComponent<TurretPosition>();
        fire.bullet = rocket.transform;
        fire.tankCannonParticle = flash;
        fire.Shot = Clip("cannon shot");
        fire.guiSkin = hud;
        var rocketButton = turret.AddComponent<TurretScript>();
        rocketButton.bullet = rocket;
        rocketButton.tankCannonParticle = flash;
        rocketButton.bulletSound = fire.Shot;
        rocketButton.rocketFont = new GUIStyle { name = "rocket count" };

        var fuel = tank.AddComponent<FuelBarScript>();
        fuel.clockBG = Tex("fuel gauge");
        fuel.clockFG = Tex("fuel level");
        fuel.scriptObject = drive;
        var view = tank.AddComponent<SecondView>();
        view.mainCamra = mainCam;
        view.secoundView = secondCam;
        view.guiSkin = hud;

        // The drone strike: its camera looks straight down on the field.
        GameObject droneCam = Go("Drone Camera", null, 0, 60, 25);
        droneCam.transform.rotation = Quaternion.Euler(90, 0, 0);
        droneCam.SetActive(false);
        var strike = controller.AddComponent<DroneMoveing>();
        strike.guiSkin = Skin(18, (17, "drone"));
        strike.gamePlayCamObj = droneCam;
        strike.gamePlayCam = droneCam.AddComponent<Camera>();
        strike.defaultCam = mainCam;
        strike.droneExplosion = Prefab(Go("Drone Explosion")).transform;
        var drone = droneCam.AddComponent<Drone>();
        drone.SDroneMoving = strike;
        drone.droneExplosion = strike.droneExplosion.gameObject;

        // Ten waves, switched off; the first holds four enemy tanks 30 units ahead.
        var waves = new GameObject[10];
        for (int i = 0; i < 10; i++) (waves[i] = Go("Wave " + (i + 1))).SetActive(false);
        // A heavy shell: the enemy's push (25000) sends it at 50 units a second.
        Rigidbody shell = Projectile("Shell", 0);
        shell.mass = 10;
        var shellHit = shell.gameObject.AddComponent<EnemyBulletCollision>();
        shellHit.explosionSound = Clip("tank explosion");
        shellHit.smallExplosion = Prefab(Go("Hit Explosion")).transform;
        shellHit.dieEffectsPrefab = Prefab(Go("Player Wreck")).transform;
        for (int i = 0; i < 4; i++)
        {
            float x = 6 * i - 6;
            GameObject enemy = With<AudioSource>(With<MeshCollider>(Go("Enemy Tank " + (i + 1), waves[0], x, 0, 30, "Enemy" + (i + 1), 4)));
            var ai = enemy.AddComponent<EnemyScript>();
            ai.navObj = enemy.AddComponent<NavMeshAgent>();
            ai.bullet = shell;
            ai.enemyTurretPosition = Go("Enemy Turret", enemy, x, 1, 33).transform;
            ai.bulletSound = Clip("enemy cannon shot");
            enemy.AddComponent<TargetEnemyTank>().speed = 2;
        }
        controller.AddComponent<ActiveTank>().tankArray = waves;

        // The terrain under the field: a sphere so large that its top, at y 0, is flat here.
        With<MeshCollider>(Go("Terrain", null, 0, -1000, 0, "Terrain", 2000));
    }

    // Items in order, a run of equal ones as "item xN".
    static string Compact(IEnumerable<string> items, string separator)
    {
        var runs = new List<string>();
        string last = null;
        int n = 0;
        foreach (string s in items.Append(null))
        {
            if (s == last) { n++; continue; }
            if (last != null) runs.Add(n > 1 ? last + " x" + n : last);
            last = s;
            n = 1;
        }
        return string.Join(separator, runs);
    }

    static string Shown(DrawnItem d)
    {
        string name = string.IsNullOrEmpty(d.style) ? d.text : d.style;
        return d.kind == "label" ? "\"" + d.text + "\"" : d.kind == "button" ? "[" + name + "]" : d.kind == "box" ? "box:" + name : "<" + d.texture + ">";
    }

    static void Run(string command)
    {
        string[] words = command.Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click":
                string[] xy = arg.Split(' ');
                float x = 0, y = 0;
                bool at = xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
                if (!at)
                {
                    DrawnItem button = Engine.Drawn.FirstOrDefault(d => d.kind == "button" && (d.style == arg || d.text == arg));
                    if (button == null) throw new ArgumentException("no button \"" + arg + "\" on the screen");
                    x = button.rect.x + button.rect.width / 2;
                    y = button.rect.y + button.rect.height / 2;
                }
                Engine.Click(x, y);
                Engine.Frame();
                Engine.Frame();
                break;
            case "key": Engine.Press(Enum.Parse<KeyCode>(arg)); Engine.Frame(); break;
            case "hold": Engine.Hold(Enum.Parse<KeyCode>(arg), true); break;
            case "release": Engine.Hold(Enum.Parse<KeyCode>(arg), false); break;
            case "wait": Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            default: throw new ArgumentException("unknown command (click NAME, click X Y, key, hold, release KEY, wait SECONDS, quit)");
        }
    }

    static void Main()
    {
        Screen.width = 1280;
        Screen.height = 720;
        Application.platform = RuntimePlatform.WindowsEditor;
        Engine.PrefsFile = "prefs.txt";
        Engine.AddScene("mainMenu", MainMenu);
        Engine.AddScene("empty", () => { });
        Engine.AddScene("levelselection", LevelSelection);
        Engine.AddScene("level 1", Level);

        int seen = 0;
        void Report()
        {
            // A scene loads at the end of a frame: one more frame puts the new scene on the screen.
            if (Engine.Log.Skip(seen).Any(l => l.StartsWith("load "))) Engine.Frame();
            Console.WriteLine("  screen: " + Compact(Engine.Drawn.Select(Shown), " "));
            if (Engine.Log.Count > seen) Console.WriteLine("  log: " + Compact(Engine.Log.Skip(seen), " | "));
            seen = Engine.Log.Count;
        }
        Application.LoadLevel(0);
        Engine.Frame();
        Report();
        string line;
        while (!Application.isQuit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            Console.WriteLine("> " + line);
            if (line == "quit") break;
            try { Run(line); }
            catch (Exception e) when (e is ArgumentException || e is FormatException) { Console.WriteLine("  error: " + e.Message); }
            Report();
        }
        // The engine saves the PlayerPrefs when the game ends.
        PlayerPrefs.Save();
    }
}
