/*
 * xUnit tests that each load a scene through Host, step the player loop a frame at a time and
 * assert on the static singletons and tagged objects the game's scripts expose. Host.Until is used
 * both as a wait and as a frame counter, so its return value times the stub's 0.02 s step gives
 * game time: 250 frames is five seconds at timeScale 1. Most tests begin with Host.Fresh, Level1,
 * Menu or Started and then drive the game only through its own public methods, SendMessage or the
 * fake Android activity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>One short test for each thing the game does, through its scripts as the example's scenes join them.</summary>
public class FeatureTests
{
    /// <summary>
    /// Shortcuts to the game's singletons are properties, not cached fields, so each read follows
    /// the scene the current test has loaded.
    /// </summary>
    static UIHUD hud { get { return UIHUD._UIHUD; } }
    static Transform car { get { return UIEvent.m_UIevent._TargetCar; } }
    static unityadsshowUI ads { get { return Host.Find<unityadsshowUI>("UI Root"); } }
    /// <summary>
    /// The distance readout is the second entry of the OtherAddEvent object list; its alpha and
    /// text are checked in several tests.
    /// </summary>
    static UILabel distance { get { return OtherAddEvent.m_otheraddevnet._gameobjs[1].GetComponent<UILabel>(); } }
    static bool Dead() { return GameState.m_currentState == GameState._currentState.Dead; }
    static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

    [Fact]
    public void Splash_loads_level_1()
    {
        Host.Fresh();
        Scenes.Load(Host.center.checkVersionUrl);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Null(GameObject.Find("splash"));
        Assert.NotNull(GameObject.Find("car"));
    }

    [Fact]
    public void Loading_steps_the_bar_and_asks_for_the_banner_and_interstitial()
    {
        Host.Level1();
        var bars = new List<float>();
        Host.Frames(1);
        Host.Until(() =>
        {
            bars.Add(UIEvent.m_UIevent._LoadingProgress.value);
            // The loading texture's red channel must match the bar's value to four places on every
            // frame until Setup is reached.
            Assert.Equal(bars.Last(), Host.Find<UITexture>("loadingTex").color.r, 4);
            return GameState.m_currentState == GameState._currentState.Setup;
        });
        // Distinct is needed because a bar value may hold for several frames; the bar must step
        // through exactly 1/14, 2/14, ... 14/14 in order.
        Assert.Equal(Enumerable.Range(1, 14).Select(i => i / 14f), bars.Distinct());
        Assert.Equal(new[] { "displayBanner 80 1", "displayInterstitial" }, Host.Activity.calls);
    }

    [Fact]
    public void Road_lookup_finds_the_fifteen_pieces_and_shows_the_menu()
    {
        Host.Menu();
        OBJBuild road = OBJBuild.m_roadbuild;
        Assert.Equal("GP_MOTO2_saidao_04(Clone)", road.roadArr_main[4].name);
        Assert.Equal("GP_MOTO2_saidao_04_1(Clone)", road.roadArr_assistant[4].name);
        Assert.Equal("GP_MOTO2_suidao_04(Clone)", road.road500M[4].name);
        Assert.DoesNotContain(null, road.roadArr_main.Concat(road.roadArr_assistant).Concat(road.road500M));
        Assert.True(UIEvent.m_UIevent.menuUI.activeSelf);
        Assert.False(UIEvent.m_UIevent.loadingUI.activeSelf);
    }

    [Fact]
    public void Quit_counts_down_in_red_then_Yes_in_white()
    {
        Host.Menu();
        QuitEnter quit = Host.Find<QuitEnter>("quitYes");
        var shown = new List<string>();
        Host.Until(() =>
        {
            // Only frames with text are recorded, each as text, colour and collider width, so
            // after Distinct each stage of the countdown appears once.
            if (quit.b_yes.text != "") shown.Add(quit.b_yes.text + (quit.s_yes.color == Color.red ? " red " : " white ") + quit.bc_yes.size.x);
            return QuitEnter.quitTime > 3.1f;
        });
        // The countdown shows 3, 2 and 1 in red with a zero-width collider, so it cannot be
        // pressed, then Yes in white with a 120-wide collider.
        Assert.Equal(new[] { "3 red 0", "2 red 0", "1 red 0", "Yes white 120" }, shown.Distinct());
    }

    [Fact]
    public void Start_drives_the_car_and_shows_whole_metres()
    {
        Host.Menu();
        Host.Frames(1);
        // Before Start the distance label is fully transparent.
        Assert.Equal(0, distance.alpha);
        CarControl control = Host.Started();
        // Fifty frames is one second of game time at 0.02 s a frame.
        Host.Frames(50);
        Assert.Equal(GameState._currentState.GameStart, GameState.m_currentState);
        Assert.True(car.position.z > 9 && car.rigidbody.velocity.z > 0);
        Assert.True(UIEvent.m_UIevent.gameUI.activeSelf && !UIEvent.m_UIevent.menuUI.activeSelf);
        // Control and velocity are stopped first so the car stays at the set position for the next
        // frame's readout.
        control._IsControllable = false;
        car.rigidbody.velocity = Vector3.zero;
        car.position = new Vector3(0, 0, 1234.7f);
        Host.Frames(1);
        // 1234.7 is shown as 1234, so the metres are cut down to whole numbers, not rounded.
        Assert.Equal("1234m", distance.text);
    }

    [Fact]
    public void BothRoad_lays_the_segments_gold_and_magnet_and_moves_the_passed_set()
    {
        Host.Started(2480);
        // Waits until the first main segment has been moved ahead to z 5000; the first side
        // segment must then stand at 2500.
        Host.Until(() => OBJBuild.m_roadbuild.roadArr_main[0].position.z == 5000);
        Assert.Equal(2500, OBJBuild.m_roadbuild.roadArr_assistant[0].position.z);
        // Sorting by z makes the check independent of the order in which the gold roots were made.
        Assert.Equal(new float[] { 1150, 1350, 3650, 3850 }, GameObject.FindGameObjectsWithTag("goldroot").Select(g => g.transform.position.z).OrderBy(z => z));
        Assert.Contains(GameObject.FindGameObjectsWithTag("citie"), magnet => magnet.transform.position.z == 3520);
    }

    [Fact]
    public void Gold_counts_100_and_is_gone_with_the_coin_sound()
    {
        Host.Started(1130);
        Host.Frames(1);
        int coins = Count("gold");
        Host.Until(() => hud.coinLabel.text == "100");
        // Exactly one coin is gone once the label reads 100.
        Assert.Equal(coins - 1, Count("gold"));
        Assert.True(soundControl.m_soundCountrol.coinSound.isPlaying);
    }

    [Fact]
    public void Magnet_pulls_gold_in_range_and_ends_after_its_duration()
    {
        Host.Started(1000);
        Host.Until(() => JoyEvent.isadd);
        Assert.True(hud.magnet.activeSelf && soundControl.m_soundCountrol.magnetPropsSound.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("achevement8"));
        // The three waits are summed, so the total is the frames from pickup to the magnet icon
        // going off, about 250 frames or five seconds.
        int frames = Host.Until(() => GameObject.FindGameObjectsWithTag("gold").Any(g => g.GetComponent<testGold>().isMove));
        frames += Host.Until(() => hud.coinLabel.text == "100");
        frames += Host.Until(() => !hud.magnet.activeSelf);
        Assert.InRange(frames, 248, 252);
        Assert.False(JoyEvent.isadd);
    }

    [Fact]
    public void Fog_light_is_used_then_cleared_and_not_usable_with_none()
    {
        Host.Started();
        Gameinfo.m_gameinfo.Save_BuyJoy(0, 0);
        hud.useFogLight();
        Assert.Equal("0", hud.joyLabels[0].text);
        Host.Frames(1);
        Assert.True(hud.fog.activeSelf);
        // The fog stays on for about 250 frames, five seconds of game time.
        Assert.InRange(Host.Until(() => !hud.fog.activeSelf), 248, 251);
        // A second use when the count has reached zero must not turn the fog light on or change
        // the count.
        hud.useFogLight();
        Assert.False(JoyEvent.UseFogLight);
        Assert.Equal(0, Gameinfo.m_gameinfo.Load_joynum(0));
    }

    [Fact]
    public void Shield_turns_an_AI_hit_into_no_crash_until_it_runs_out()
    {
        CarControl control = Host.Started();
        Gameinfo.m_gameinfo.Save_BuyJoy(1, 0);
        hud.useSheild();
        Host.Frames(1);
        Assert.True(control._sheild.activeSelf);
        // An AI car placed eight units ahead of the player is hit within the next forty frames.
        Host.AI(0, car.position.z + 8);
        Host.Frames(40);
        // The shield absorbs that hit, so all three lives remain.
        Assert.Equal(3, control._CarLife);
        Host.Until(() => !JoyEvent.UseSheild);
        Assert.False(control._sheild.activeSelf);
        Host.AI(0, car.position.z + 8);
        // Once the shield has run out, a second AI car in the same place ends in a crash.
        Host.Until(Dead, 100);
    }

    [Fact]
    public void Area_gives_new_AI_cars_and_is_destroyed_on_exit()
    {
        Host.Started(1480);
        Host.Until(() => Count("AI") == 2);
        GameObject[] ai = GameObject.FindGameObjectsWithTag("AI");
        // The first new AI car appears 100 units ahead of the player, compared to one place.
        Assert.Equal(car.position.z + 100, ai[0].transform.position.z, 1);
        // Vectors are compared as strings, so the second car must sit at x 4, thirty units behind
        // the first, to the printed precision.
        Assert.Equal(new Vector3(4, 0, ai[0].transform.position.z + 30).ToString(), ai[1].transform.position.ToString());
        Host.Until(() => Count("area") == 1);
        // After the area object is removed, the spawned car keeps its speed of 10, while the first
        // car in the producer's pool stays still.
        Assert.Equal(10, ai[0].rigidbody.velocity.z);
        Assert.Equal(0, produceAICar.m_producedAICar.aiCars[0].rigidbody.velocity.z);
    }

    [Fact]
    public void Speed_up_area_doubles_and_slow_down_area_halves_the_speed()
    {
        CarControl control = Host.Started(580);
        Host.Until(() => control.N2O.activeSelf);
        Host.Frames(1);
        // A frame after the N2O effect appears, the car runs at twice its base speed.
        Assert.Equal(control._CarVelocity * 2, car.rigidbody.velocity.z);
        Assert.True(control.speedline.activeSelf && soundControl.m_soundCountrol.speedUpAreaSound.isPlaying);
        Host.Until(() => !control.N2O.activeSelf);
        Assert.False(soundControl.m_soundCountrol.speedUpAreaSound.isPlaying);
        Host.Until(() => soundControl.m_soundCountrol.slowDownAreaSound.isPlaying);
        Host.Frames(1);
        // In the slow-down area the speed is half the base, and a frame after its sound stops it
        // is back to the base.
        Assert.Equal(control._CarVelocity / 2, car.rigidbody.velocity.z);
        Host.Until(() => !soundControl.m_soundCountrol.slowDownAreaSound.isPlaying);
        Host.Frames(1);
        Assert.Equal(control._CarVelocity, car.rigidbody.velocity.z);
        // Both area achievements are recorded as 1.
        Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("achevement19"), PlayerPrefs.GetInt("achevement20") });
    }

    [Fact]
    public void Crash_costs_a_life_throws_the_car_and_respawns_it_once()
    {
        CarControl control = Host.Started();
        Host.Frames(1);
        Host.AI(0, car.position.z + 8);
        JoyEvent.isadd = true;
        hud.showMagnet();
        // The magnet is set on before the crash so the test can check that respawning clears it.
        Host.Until(Dead);
        // A physics step before the throw resumes must not start a second throw.
        car.gameObject.SendMessage("FixedUpdate");
        Assert.False(car.GetComponent<ImpactEvent>().Isimpact);
        float crashZ = car.GetComponent<ImpactEvent>()._impactpos.z;
        Assert.Equal(2, control._CarLife);
        Assert.Equal(new[] { true, true, false }, hud.lifeIcons.Select(icon => icon.activeSelf));
        Host.Frames(1);
        // The thrown car's upward speed falls from frame to frame, between 4.7 and 5 at first,
        // then between 4.5 and 4.7.
        Assert.InRange(car.rigidbody.velocity.y, 4.7, 5);
        Host.Frames(1);
        Assert.InRange(car.rigidbody.velocity.y, 4.5, 4.7);
        // About 100 frames, two seconds, pass before the game returns to GameStart.
        Assert.InRange(Host.Until(() => GameState.m_currentState == GameState._currentState.GameStart), 98, 100);
        // The car respawns on the centre line at the z where it crashed, kinematic until control
        // returns.
        Assert.Equal(new Vector3(0, 0, crashZ).ToString(), car.position.ToString());
        Assert.True(car.rigidbody.isKinematic);
        Assert.False(hud.magnet.activeSelf || JoyEvent.isadd);
        // Control returns some 56 frames, a little over a second, after the respawn.
        Assert.InRange(Host.Until(() => control._IsControllable), 55, 57);
        Assert.False(car.rigidbody.isKinematic);
        Host.Frames(20);
        Assert.Equal(2, control._CarLife);
        // Twenty frames later no second crash has cost a life and two AI cars are present.
        Assert.Equal(2, Count("AI"));
    }

    [Fact]
    public void Obstacle_crashes_the_car_and_props_behind_the_car_are_removed()
    {
        Host.Started();
        GameObject obstacle = GameObject.Find("obstacle");
        obstacle.transform.position = new Vector3(0, 0, 30);
        Host.AI(1, 500);
        Host.Until(Dead);
        Host.Frames(1);
        // Hitting the obstacle costs one life, counts as a small impact and records achievement
        // 12.
        Assert.Equal(2, Host.Car._CarLife);
        Assert.False(car.GetComponent<ImpactEvent>().isbig);
        Assert.Equal(1, PlayerPrefs.GetInt("achevement12"));
        // The obstacle hit loses its BoxCollider, and every AI car is cleared.
        Assert.Null(obstacle.GetComponent<BoxCollider>());
        Assert.Equal(0, Count("AI"));

        Host.Started(380);
        produceAICar.m_producedAICar.specailLocation = 3;
        // Restarting with specailLocation at 3 must make the obstacle vanish before the car passes
        // z 430, with no life lost and the value set back to 0.
        Host.Until(() => GameObject.Find("obstacle") == null);
        Assert.True(car.position.z >= 430);
        Assert.Equal(0, produceAICar.m_producedAICar.specailLocation);
        Assert.Equal(3, Host.Car._CarLife);
    }

    static void GameOver()
    {
        // With one life left, a single AI hit ends the game.
        Host.Car._CarLife = 1;
        Host.AI(0, car.position.z + 8);
        Host.Until(Dead);
        Assert.False(UIEvent.m_UIevent.gameUI.activeSelf);
        // The game UI hides at once, but the game-over panel appears only after about 150 frames,
        // three seconds.
        Assert.InRange(Host.Until(() => UIEvent.m_UIevent.gameOverUI.activeSelf), 148, 151);
    }

    [Fact]
    public void Game_over_after_the_last_life()
    {
        CarControl control = Host.Started();
        GameOver();
        Assert.Equal(0, control._CarLife);
        Assert.True(car.rigidbody.isKinematic);
        Assert.False(control._IsControllable);
        Assert.True(Dead());
    }

    /// <summary>
    /// A revive leaves one life, shown by the first icon only, and puts the car back in play at the
    /// crash z on the centre line.
    /// </summary>
    static void AssertRevived()
    {
        Assert.Equal(1, Host.Car._CarLife);
        Assert.Equal(new[] { true, false, false }, hud.lifeIcons.Select(icon => icon.activeSelf));
        Assert.False(UIEvent.m_UIevent.gameOverUI.activeSelf);
        Assert.True(UIEvent.m_UIevent.gameUI.activeSelf && Host.Car._IsControllable && !car.rigidbody.isKinematic);
        Assert.Equal(new Vector3(0, 0, car.GetComponent<ImpactEvent>()._impactpos.z).ToString(), car.position.ToString());
        Assert.Equal(GameState._currentState.GameStart, GameState.m_currentState);
    }

    [Fact]
    public void Repair_revives_by_the_ad_and_by_a_tapped_texture_ad_in_turn()
    {
        Host.Started();
        GameOver();
        ads.repair();
        AssertRevived();
        GameOver();
        // A second ad repair in the same run does not revive; the game-over panel stays until a
        // texture-ad button is clicked.
        ads.repair();
        Assert.True(UIEvent.m_UIevent.gameOverUI.activeSelf);
        TextureADEvent._TextrueADevnet.buttons[1].SendMessage("OnClick");
        AssertRevived();
        Assert.DoesNotContain(TextureADEvent._TextrueADevnet.buttons, b => b.activeSelf);
    }

    [Fact]
    public void Ads_give_money_and_five_props_only_while_none_are_held()
    {
        Host.Started();
        Assert.True(OtherAddEvent.m_otheraddevnet._gameobjs[2].activeSelf && OtherAddEvent.m_otheraddevnet._gameobjs[3].activeSelf);
        ads.Button_ShowAds();
        Assert.Equal("60000", UIEvent.m_UIevent.goldLabel.text);
        ads.Button_ShowAds_forAddFoglight();
        // The second fog-light ad must change nothing, since props are only given while none are
        // held; each of the three counts ends at 5.
        ads.Button_ShowAds_forAddFoglight();
        ads.Button_ShowAds_forAddSheild();
        ads.Button_ShowAds_forAddrevive();
        Assert.Equal(new[] { "5", "5", "5" }, hud.joyLabels.Select(label => label.text));
        Assert.False(OtherAddEvent.m_otheraddevnet._gameobjs[2].activeSelf || OtherAddEvent.m_otheraddevnet._gameobjs[3].activeSelf);
        // The money ad leaves 60000 both in the label and in the saved money.
        Assert.Equal(60000, Gameinfo.m_gameinfo.Load_Money());
    }

    [Fact]
    public void Speed_up_ad_runs_to_5001_and_lifts_an_AI_hit()
    {
        CarControl control = Host.Started(4000);
        ads.Button_ShowAds_forspeedUP();
        // The speed-up ad runs the game five times faster with a 10000 mass car.
        Assert.Equal(5, Time.timeScale);
        Assert.Equal(10000, car.rigidbody.mass);
        GameObject ai = Host.AI(0, 4020);
        // The AI car twenty units ahead is lifted to y 1 and made solid instead of crashing the
        // player.
        Host.Until(() => ai.transform.position.y > 0);
        Assert.False(ai.GetComponent<BoxCollider>().isTrigger);
        Assert.Equal(1, ai.transform.position.y, 2);
        // Past z 5001, two frames later the time scale, mass and constraints are restored and the
        // player still has three lives.
        Host.Until(() => car.position.z >= 5001);
        Host.Frames(2);
        Assert.Equal(3, control._CarLife);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(200, car.rigidbody.mass);
        Assert.Equal(RigidbodyConstraints.None, car.rigidbody.constraints);
        Assert.False(OtherAddEvent.IsADSspeedup);
        // The distance label has started to fade in, but is not yet fully opaque.
        Assert.InRange(distance.alpha, 0.9, 0.99);
    }

    [Fact]
    public void Texture_ad_buttons_open_in_their_order_and_close()
    {
        Host.Menu();
        TextureADEvent textureAds = TextureADEvent._TextrueADevnet;
        var order = new List<int>();
        for (int i = 0; i < 5; i++)
        {
            textureAds.OpenRoot();
            // Each pass records the first button that is active and not already recorded, so the
            // list gives the order in which the buttons open.
            order.Add(System.Array.FindIndex(textureAds.buttons, b => b.activeSelf && !order.Contains(System.Array.IndexOf(textureAds.buttons, b))));
        }
        // Five openings show the buttons in the order 1, 2, 3, 4, then 0.
        Assert.Equal(new[] { 1, 2, 3, 4, 0 }, order);
        textureAds.CloseButton1();
        Assert.DoesNotContain(textureAds.buttons, b => b.activeSelf);
        Assert.Equal(GameState._currentState.Normal, GameState.m_currentState);
        // The promotion button must print an open request for the promotion page.
        Assert.Contains("open http://app.games.example/game/promo/RailMaze/", Host.Output(textureAds.OpenTRaintycoon));
    }

    [Fact]
    public void AdMob_calls_reach_the_activity_on_Android_only()
    {
        Host.Level1();
        Host.Frames(1);
        Host.Activity.calls.Clear();
        Host.Activity.SetStatic("getVersion", "2.0");
        UseAndroidMethod.DisplayInterstitial();
        UseAndroidMethod.HideBanner();
        // The calls reach the fake activity in the order made, each logged with its arguments.
        UseAndroidMethod.DisPlayBannerWithPosition(UseAndroidMethod.TOP, UseAndroidMethod.CENTER_HORIZONTAL);
        UseAndroidMethod.Rate();
        Assert.Equal("2.0", UseAndroidMethod.Getversion());
        Assert.Equal(new[] { "displayInterstitial", "hideBanner", "displayBanner 48 1", "rate", "getVersion" }, Host.Activity.calls);
        // Off Android, Rate adds no call and Getversion gives null, so the log keeps its five
        // calls.
        Application.platform = RuntimePlatform.LinuxPlayer;
        UseAndroidMethod.Rate();
        Assert.Null(UseAndroidMethod.Getversion());
        Assert.Equal(5, Host.Activity.calls.Count);
    }

    [Fact]
    public void Offerwall_score_goes_into_the_money_once()
    {
        Host.Menu();
        Host.Activity.SetStatic("myscore", 300);
        Host.Activity.SetStatic("isget", true);
        // Two frames let the game read the score and clear the flag on the activity.
        Host.Frames(2);
        Assert.Equal("300", UIEvent.m_UIevent.goldLabel.text);
        // The flag is set back to false, so the same score is not added again on later frames.
        Assert.False(Host.Activity.GetStatic<bool>("isget"));
    }

    [Fact]
    public void Version_check_shows_the_version_and_SwitchVesion_downloads_the_APK()
    {
        Host.Menu();
        Assert.Equal("(1.0.1)", httptest.m_httptest.txt.text);
        // SwitchVesion must send a GET for the APK to the game center.
        Assert.Contains("game center: GET /GameCenter/game.apk", Host.Output(httptest.m_httptest.SwitchVesion));

        // Binding to port 0 gets a free port; stopping the listener leaves that port closed, so
        // the version check's request is refused and takes the error path.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        Host.Level1("http://127.0.0.1:" + port + "/GameCenter/checkVersion");
        Assert.Contains("error", Host.Output(() => Host.Frames(1)));
        // After the failed check the version label is left empty.
        Assert.Equal("", httptest.m_httptest.txt.text);
    }

    [Fact]
    public void Texiao_steps_the_texture_offset_a_fifth_at_a_time()
    {
        Host.Level1();
        texiao effect = Host.Find<texiao>("texiao");
        Material material = effect.renderer.material;
        Host.Until(() => effect.index == 4);
        // At index 4 the offset is 4 × 0.2 = 0.8 with the texture scaled to one fifth; the index
        // then wraps to 0 and the offset to 0.
        Assert.Equal(0.8f, material.mainTextureOffset.x, 4);
        Assert.Equal(0.2f, material.mainTextureScale.x, 4);
        Host.Until(() => effect.index == 0);
        Assert.Equal(0, material.mainTextureOffset.x);
    }

    [Fact]
    public void Coin_spins_when_drawn_and_is_removed_unseen_or_out_of_play()
    {
        Host.Started();
        Host.Frames(2);
        GameObject[] gold = GameObject.FindGameObjectsWithTag("gold");
        Vector3 before = gold[0].transform.TransformDirection(Vector3.up);
        Host.Frames(18);
        Vector3 after = gold[0].transform.TransformDirection(Vector3.up);
        // After 18 frames the up vector has turned 90° about z, (x, y) to (−y, x), which is 5° a
        // frame.
        Assert.Equal(-before.y, after.x, 3);
        Assert.Equal(before.x, after.y, 3);
        gold[0].GetComponent<Renderer>().enabled = false;
        // A coin whose renderer is off is destroyed about 500 frames, ten seconds, later.
        Assert.InRange(Host.Until(() => gold[0] == null), 499, 502);
        // Leaving play removes every remaining coin on the next frame.
        GameState.m_currentState = GameState._currentState.Normal;
        Host.Frames(1);
        Assert.Equal(0, Count("gold"));
    }

    [Fact]
    public void Ads_status_calls_follow_the_ad()
    {
        Host.Level1();
        // Ads are not ready until the first frame has run.
        Assert.False(UnityAdsEvent.IsAdsInit());
        Host.Frames(1);
        Assert.True(UnityAdsEvent.IsAdsInit() && UnityAdsEvent.IsAdsReady);
        Assert.False(UnityAdsEvent.IsAdsShow() || UnityAdsEvent.IsAdsHide() || UnityAdsEvent.IsAdsVideoComplete());
        ads.Button_ShowAds();
        // After a shown ad, the hide and video-complete checks both report true.
        Assert.True(UnityAdsEvent.IsAdsHide() && UnityAdsEvent.IsAdsVideoComplete());
    }

    [Fact]
    public void Setmytransform_finds_the_player_and_DestroyAnything_clears_the_props()
    {
        Host.Started();
        Assert.Same(car, JoyEvent.m_joyevent.Setmytransform());
        hud.showMagnet();
        hud.showFog();
        JoyEvent.m_joyevent.DestroyAnything();
        Host.Frames(1);
        // DestroyAnything removes every gold root, magnet and coin, and both prop icons go off.
        Assert.Equal(0, Count("goldroot") + Count("citie") + Count("gold"));
        Assert.False(hud.magnet.activeSelf || hud.fog.activeSelf);
    }

    [Fact]
    public void Print_logs_0_at_start_and_testTRI_prints_on_an_npc()
    {
        Host.Level1();
        // The first frame logs a line reading exactly 0.
        Assert.Contains("0", Host.Output(() => Host.Frames(1)).Split(System.Environment.NewLine));
        GameObject npc = new GameObject("npc");
        npc.tag = "npc";
        npc.AddComponent<BoxCollider>();
        // An object tagged npc with a collider placed on testTRI makes it print kkk on the next
        // frame.
        npc.transform.position = GameObject.Find("testTRI").transform.position;
        Assert.Contains("kkk", Host.Output(() => Host.Frames(1)));
    }
}
