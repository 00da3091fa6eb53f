// The host's part of Unity's scenes: builds the game's levels with objects made in code, for the start and the tests.
using UnityEngine;

public static class Scenes
{
    static GameObject Make(string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name);
        go.tag = tag;
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static GameObject Box(GameObject go, float x, float y, float z, bool trigger)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(x, y, z);
        box.isTrigger = trigger;
        return go;
    }

    static GameObject Prefab(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    static UILabel Label(string name, GameObject parent)
    {
        return Make(name, 0, 0, 0, parent).AddComponent<UILabel>();
    }

    /// <summary>Level 0, the splash: an object with sencetest.</summary>
    public static void Level0()
    {
        Make("splash", 0, 0, 0).AddComponent<sencetest>();
    }

    /// <summary>Plays level 0 until it loads level 1, then builds level 1 in its place.</summary>
    public static void Load(string versionUrl)
    {
        Level0();
        while (Application.loadedLevel != 1) Engine.Frame();
        Engine.Clear();
        Level1(versionUrl);
    }

    /// <summary>Level 1, the road: every script of the game on its object, with the inspector values it needs.</summary>
    public static void Level1(string versionUrl)
    {
        Application.platform = RuntimePlatform.Android;
        useparbarad.IsOpen = true;

        GameObject car = Make("car", 0, 0, 8, null, "Player");
        Box(car, 2, 1, 4, false);
        Rigidbody body = car.AddComponent<Rigidbody>();
        body.useGravity = false;
        body.mass = 200;
        CarControl control = car.AddComponent<CarControl>();
        car.AddComponent<ImpactEvent>();
        car.AddComponent<ObjColliderEvent>();
        Box(Make("magnetRange", 0, 0, 0, car), 16, 6, 60, true).AddComponent<goldsMove>();
        control._CarModel = Make("model", 0, 0, 0, car).transform;
        control.shadow = Make("shadow", 0, 0, 0, car);
        control.N2O = Prefab(Make("N2O", 0, 0, 0, car));
        control._sheild = Prefab(Make("sheild", 0, 0, 0, car));
        control.speedline = Prefab(Make("speedline", 0, 0, 0, car));

        GameObject ui = Make("UI Root", 0, 1000, 0);
        UIEvent uiEvent = ui.AddComponent<UIEvent>();
        UIHUD hud = ui.AddComponent<UIHUD>();
        ui.AddComponent<Gameinfo>();
        ui.AddComponent<gameOverData>();
        ui.AddComponent<unityadsshowUI>();
        ui.AddComponent<UnityAdsEvent>();
        ui.AddComponent<useAdscontrol>();
        ui.AddComponent<useparbarad>();
        uiEvent._TargetCar = car.transform;
        uiEvent.loadingUI = Make("loadingUI", 0, 0, 0, ui);
        uiEvent._LoadingProgress = Make("loadingBar", 0, 0, 0, uiEvent.loadingUI).AddComponent<UISlider>();
        uiEvent.menuUI = Prefab(Make("menuUI", 0, 0, 0, ui));
        uiEvent.gameUI = Prefab(Make("gameUI", 0, 0, 0, ui));
        uiEvent.gameOverUI = Prefab(Make("gameOverUI", 0, 0, 0, ui));
        uiEvent.goldLabel = Label("goldLabel", uiEvent.menuUI);

        GameObject quit = Make("quitYes", 0, 0, 0, uiEvent.menuUI);
        QuitEnter quitEnter = quit.AddComponent<QuitEnter>();
        quitEnter.b_yes = quit.AddComponent<UILabel>();
        quitEnter.s_yes = quit.AddComponent<UISprite>();
        quitEnter.s_yes.localSize = new Vector2(120, 50);
        quitEnter.bc_yes = quit.AddComponent<BoxCollider>();
        quitEnter.bc_yes.isTrigger = true;

        httptest http = ui.AddComponent<httptest>();
        http.myurl = versionUrl;
        http.txt = Label("versionLabel", uiEvent.menuUI);
        http.downloadprogress = Make("downloadBar", 0, 0, 0, uiEvent.menuUI).AddComponent<UISlider>();
        ui.AddComponent<UseAndroidMethod>()._openadmob = true;

        hud.coinLabel = Label("coinLabel", uiEvent.gameUI);
        hud.joyLabels = new[] { Label("fogLightCount", uiEvent.gameUI), Label("sheildCount", uiEvent.gameUI), Label("reviveCount", uiEvent.gameUI) };
        hud.magnet = Prefab(Make("magnetIcon", 0, 0, 0, uiEvent.gameUI));
        hud.fog = Prefab(Make("fog", 0, 0, 0, uiEvent.gameUI));
        hud.barAlert = Make("barAlert", 0, 0, 0, uiEvent.gameUI);
        hud.lifeIcons = new[] { Make("life1", 0, 0, 0, uiEvent.gameUI), Make("life2", 0, 0, 0, uiEvent.gameUI), Make("life3", 0, 0, 0, uiEvent.gameUI) };
        hud.magnetDuration = 5;
        hud.fogLightDuration = 5;
        hud.sheildDuration = 5;

        OtherAddEvent other = ui.AddComponent<OtherAddEvent>();
        other._gameobjs = new[] { uiEvent.gameUI, Label("distanceLabel", uiEvent.gameUI).gameObject, Prefab(Make("fogLightTip", 0, 0, 0, uiEvent.gameUI)), Prefab(Make("sheildTip", 0, 0, 0, uiEvent.gameUI)) };

        TextureADEvent textureAds = ui.AddComponent<TextureADEvent>();
        textureAds.buttons = new GameObject[5];
        for (int i = 0; i < 5; i++) textureAds.buttons[i] = Prefab(Make("textureAd" + i, 0, 0, 0, ui));

        GameObject road = Make("road", 0, 0, 0);
        LoadObj load = road.AddComponent<LoadObj>();
        load.mytex = Make("loadingTex", 0, 0, 0, uiEvent.loadingUI).AddComponent<UITexture>();
        load.objs = new Transform[15];
        string[] sets = { "GP_MOTO2_saidao_0{0}", "GP_MOTO2_saidao_0{0}_1", "GP_MOTO2_suidao_0{0}" };
        for (int s = 0; s < 3; s++)
            for (int i = 0; i < 5; i++)
            {
                // The main set lays segment 1, the assistant set segment 2, and the tunnel set runs beside the road.
                GameObject piece = Prefab(Make(string.Format(sets[s], i), s == 2 ? 60 : 0, 0, (s == 1 ? 2500 : 0) + 500 * i));
                if (i == 0) Box(Make("BothRoad", 0, 0, 0, piece, "BothRoad"), 40, 10, 10, true);
                load.objs[s * 5 + i] = piece.transform;
            }
        road.AddComponent<OBJBuild>();
        road.AddComponent<RoadBoth>();
        road.AddComponent<produceProps>();

        JoyEvent joy = road.AddComponent<JoyEvent>();
        for (int g = 0; g < 5; g++)
        {
            GameObject root = Prefab(Make("goldroot", 0, 0, 0, null, "goldroot"));
            for (int i = 0; i < 5; i++)
            {
                GameObject gold = Box(Make("gold", 0, 0, 10 * i, root, "gold"), 2, 2, 3, true);
                gold.AddComponent<testGold>();
                gold.AddComponent<Renderer>();
            }
            joy.goldsarr[g] = root.transform;
        }
        joy._Magnet = Box(Prefab(Make("magnet", 0, 0, 0, null, "citie")), 10, 5, 4, true).transform;

        produceAICar traffic = road.AddComponent<produceAICar>();
        traffic.aiCars = new Transform[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject ai = Box(Prefab(Make("aiCar" + i, 4 * i, 0, 30 * i, null, "AI")), 2, 1, 4, true);
            Rigidbody aiBody = ai.AddComponent<Rigidbody>();
            aiBody.useGravity = false;
            aiBody.mass = i == 0 ? 100 : 1;
            areaMove move = ai.AddComponent<areaMove>();
            move.speed = 10;
            move._area = aiBody;
            traffic.aiCars[i] = ai.transform;
        }

        soundControl sound = road.AddComponent<soundControl>();
        sound.carSpeedUpSound = road.AddComponent<AudioSource>();
        sound.carWaitSound = road.AddComponent<AudioSource>();
        sound.carHurtSound = road.AddComponent<AudioSource>();
        sound.coinSound = road.AddComponent<AudioSource>();
        sound.magnetPropsSound = road.AddComponent<AudioSource>();
        sound.speedUpAreaSound = road.AddComponent<AudioSource>();
        sound.slowDownAreaSound = road.AddComponent<AudioSource>();

        Box(Make("speedUPArea", 0, 0, 650, null, "speedUPArea"), 40, 10, 100, true);
        Box(Make("slowDownArea", 0, 0, 850, null, "slowDownArea"), 40, 10, 100, true);
        Box(Make("area", 0, 0, 1500, null, "area"), 40, 10, 4, true);
        Box(Make("area", 0, 0, 3000, null, "area"), 40, 10, 4, true);
        propsAreaDestroy obstacle = Box(Make("obstacle", 6, 0, 400, null, "obstacleArea"), 2, 2, 2, false).AddComponent<propsAreaDestroy>();
        obstacle.m_distance = 20;

        Make("texiao", 0, 0, -20).AddComponent<texiao>().gameObject.AddComponent<Renderer>();
        Make("test", 100, 0, 0).AddComponent<test>();
        Box(Make("testTRI", -100, 0, 0), 2, 2, 2, true).AddComponent<testTRI>();
        Make("testimpact", -100, 0, 50).AddComponent<testimpact>();
        Make("print", -100, 0, 100).AddComponent<print>();
    }
}
