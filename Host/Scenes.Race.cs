// The race scenes, level_1 to level_8: one builder, the level from the name. The cars drive along
// +z from a start line at z = 0; the HUD, the panels and the results are uGUI canvases.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Materials carry only a name, which Screen later prints inside the model's brackets.
    /// </summary>
    static Material Mat(string name) => new Material(name);

    /// <summary>
    /// The parent is set before the position, so the given position is a world position even for
    /// children.
    /// </summary>
    static GameObject Thing(string name, string tag, Vector3 position, Transform parent = null)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        go.transform.position = position;
        return go;
    }

    /// <summary>
    /// One material per name, in order. Level reads materials[0] back as the body material, so the
    /// body's name must come first.
    /// </summary>
    static Renderer Body(GameObject go, params string[] materials)
    {
        var r = go.AddComponent<Renderer>();
        r.materials = System.Array.ConvertAll(materials, Mat);
        return r;
    }

    static Animation Rider(GameObject go)
    {
        var animation = go.AddComponent<Animation>();
        foreach (var clip in new[] { "LEFT", "RIGHT", "STANDING", "RIDING", "BACK" }) animation.AddClip(clip);
        return animation;
    }

    /// <summary>
    /// Each call builds and registers a separate prefab, so the player and each opponent get their
    /// own Explosion.
    /// </summary>
    static Transform Prefab(string name)
    {
        var go = new GameObject(name);
        Body(go, name);
        return Engine.Prefab(go).transform;
    }

    static void Level(int level)
    {
        // Cameras: the follow camera with the race music and crash sounds, the rear view, the intros.
        var rig = Thing("CameraRig", "Untagged", new Vector3(0, 3, -8));
        // The camera sits at the rig's own world position, so its offset inside the rig is zero.
        var cam = Thing("MainCamera", "MainCamera", new Vector3(0, 3, -8), rig.transform);
        cam.AddComponent<Camera>();
        var music = cam.AddComponent<AudioSource>();
        music.clip = Clip("raceMusic");
        // The chained assignment sets both loop and playOnAwake to true.
        music.loop = music.playOnAwake = true;
        var crash = cam.AddComponent<CrashSound>();
        crash.crash = Clip("crash");
        crash.signal = Clip("signal");
        crash.signal2 = Clip("signal2");
        var blackCam = Thing("BlackCam", "Untagged", new Vector3(0, 3, -8), rig.transform);
        var intro = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            // The intro cameras sit at x = 10, 0 and -10, and only the first starts active.
            var c = Thing("IntroCamera" + (i + 1), "Untagged", new Vector3(10 - 10 * i, 5, 20));
            c.AddComponent<Camera>();
            c.SetActive(i == 0);
            intro[i] = c.transform;
        }

        // The player's car, its trigger and its rider.
        var player = Thing("Player", "Player", Vector3.zero);
        Body(player, "playerBody", "playerTyre");
        player.AddComponent<Rigidbody>();
        var carController = player.AddComponent<CarController>();
        carController.topSpeed = 32;
        var user = player.AddComponent<CarUserControl>();
        var hitWalls = player.AddComponent<HitWalls>();
        var respawn = player.AddComponent<RespawnPlayer>();
        var textures = player.AddComponent<TextureChanging>();
        textures.mainBlastMaterial = Mat("blastMaterial");
        // This is the playerBody material, because it was listed first in Body.
        textures.carMaterial = player.renderer.materials[0];
        player.AddComponent<CarSelfRighting>();
        // The trigger child carries the Player tag and a trigger collider, and it is the object
        // that touches the corridor below.
        var trigger = Thing("PlayerTrigger", "Player", Vector3.zero, player.transform);
        trigger.AddComponent<Collider>().isTrigger = true;
        trigger.AddComponent<HitWayPoint>();
        var riderObject = Thing("PlayerRider", "Player", new Vector3(0, 1, 0), player.transform);
        Rider(riderObject);
        var rider = riderObject.AddComponent<AnimationPlaying>();
        rider.camera1 = intro[0];
        rider.camera2 = intro[1];
        rider.camera3 = intro[2];
        rider.mainCamera = cam.transform;
        user.rider = rider;
        hitWalls.animPlayingScript = rider;
        hitWalls.blackCam = blackCam.transform;
        hitWalls.exp = Prefab("Explosion");
        respawn.Car = player.transform;
        respawn.blast = Mat("blast");
        respawn.rider = rider;
        // CarGUI lives on its own object outside the player and reads the player's CarController.
        new GameObject("CarGUI").AddComponent<CarGUI>().car = carController;

        // Four opponents, from slowest to fastest.
        for (int i = 0; i < 4; i++)
        {
            // The x positions trace as i=0 at -6, i=1 at -3, i=2 at 3 and i=3 at 6, so the player
            // at x = 0 sits in the middle of the grid.
            var opponent = Thing("Opponent" + (i + 1), "opponents", new Vector3(i < 2 ? -6 + 3 * i : 3 * i - 3, 0, 0));
            Body(opponent, "opponentBody" + (i + 1), "opponentTyre");
            opponent.AddComponent<Rigidbody>();
            // The top speeds are 24, 27, 30 and 33, so the last opponent is faster than the
            // player's 32.
            opponent.AddComponent<CarController>().topSpeed = 24 + 3 * i;
            var enemyTextures = opponent.AddComponent<TextureChanging>();
            enemyTextures.mainBlastMaterial = Mat("blastMaterial");
            enemyTextures.carMaterial = opponent.renderer.materials[0];
            var enemyRider = Thing("OpponentRider" + (i + 1), "opponents", new Vector3(0, 1, 0), opponent.transform);
            Rider(enemyRider);
            var walls = opponent.AddComponent<EnemyHitWalls>();
            walls.exp = Prefab("Explosion");
            walls.animControllerScript = enemyRider.AddComponent<AnimationController>();
            walls.Car = opponent.transform;
            walls.blast = Mat("blast");
            walls.tyre = Mat("opponentTyre");
            // The body material is opponentBodyN, which Body put at index 0.
            walls.body = opponent.renderer.materials[0];
            var spawn = opponent.AddComponent<SpawnEnemyBike>();
            // enemyNumber runs from 0 to 3, matching the loop index rather than the name's 1 to 4.
            spawn.enemyNumber = i;
            opponent.AddComponent<EnemyVisibility>().spawnEnemyScript = spawn;
        }

        // The track: start and finish, walls, the killer, the corridor, light obstacles.
        var finish = Thing("Finish", "Untagged", Vector3.zero).AddComponent<Finish>();
        // The start line is at z = -1 and the finish line at z = 1; only the finish has a trigger
        // collider and the FinishPoint tag.
        finish.start = Thing("StartLine", "Untagged", new Vector3(0, 0, -1)).transform;
        finish.finish = Thing("FinishLine", "FinishPoint", new Vector3(0, 0, 1)).transform;
        finish.finish.gameObject.AddComponent<Collider>().isTrigger = true;
        finish.carUserScript = user;
        // Solid side walls stand at x = -10 and x = 10, tagged SideWalls.
        foreach (var (name, x) in new[] { ("LeftWall", -10f), ("RightWall", 10f) })
            Thing(name, "SideWalls", new Vector3(x, 0, 0)).AddComponent<Collider>();
        // A solid collider tagged killer stands 300 units down the track.
        Thing("Killer", "killer", new Vector3(0, 0, 300)).AddComponent<Collider>();
        var corridor = Thing("Corridor", "WayPointWall", Vector3.zero);
        corridor.AddComponent<Collider>().isTrigger = true;
        // The trigger–corridor pair goes on the contact list without an Enter message.
        // OnTriggerStay is told from the first physics step and continues until a "leave
        // PlayerTrigger Corridor".
        Program.Touching(trigger, corridor, true);
        for (int i = 1; i <= 12; i++)
        {
            // Items 1–6 are Barrel1–6 and items 7–12 are Cone1–6. Odd i goes to x = -4 and even i
            // to x = 4, at z = 40i, for example i=7 gives Cone1 at (-4, 0, 280). Barrels use the
            // blast sound and cones the metal sound.
            var item = Thing((i <= 6 ? "Barrel" : "Cone") + (i <= 6 ? i : i - 6), "lessWeightItem", new Vector3(i % 2 == 0 ? 4 : -4, 0, 40 * i));
            item.AddComponent<Collider>().isTrigger = true;
            item.AddComponent<SoundType>().soundEffectType = i <= 6 ? SoundType.SoundEffectType.blast : SoundType.SoundEffectType.metal;
        }
        var crates = Thing("Crates", "lessWeightItem", new Vector3(0, 0, 500));
        crates.AddComponent<Collider>().isTrigger = true;
        crates.AddComponent<SoundType>().soundEffectType = SoundType.SoundEffectType.metal;
        // The three crates sit at x = -1, 0 and 1. Only their parent, Crates, has a collider and a
        // sound type.
        for (int i = 1; i <= 3; i++) Thing("Crate" + i, "Untagged", new Vector3(i - 2, 0, 500), crates.transform);

        // Decoration and the track-laying helper.
        var windmill = Thing("Windmill", "Untagged", new Vector3(30, 0, 100));
        Body(windmill, "windmill");
        windmill.AddComponent<RotateContinuosBy>().rotationAmount = new Vector3(0, 0, 2);
        var ground = Thing("GroundEffect", "Untagged", Vector3.zero);
        Body(ground, "groundEffect");
        ground.AddComponent<PlaneEffect>();
        var dropper = Thing("WaypointDropper", "Untagged", new Vector3(0, 0, 0));
        // The dropper starts at the origin moving 10 units per second along +z, and WaypintIns
        // receives the Waypoint prefab and the parent for what it creates.
        dropper.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        var drop = dropper.AddComponent<WaypintIns>();
        drop.waypoint = Prefab("Waypoint");
        drop.waypointParent = Thing("Waypoints", "Untagged", Vector3.zero).transform;

        RaceCanvases();
    }

    /// <summary>
    /// Everything here is assigned into the Monitor that Monitor.delegateObject holds; if that is
    /// null, the first assignment throws NullReferenceException.
    /// </summary>
    static void RaceCanvases()
    {
        var monitor = Monitor.delegateObject;
        var hud = Canvas("HUD");
        monitor.hud = hud.gameObject;
        var input = hud.gameObject.AddComponent<buttoninput1>();
        input.laplabel = Label("PositionLabel", hud, -380, 330, 200, 50);
        input.speedlabel = Label("SpeedLabel", hud, 360, -320, 120, 50);
        // The unit text is copied from ConstantStrings.KM_HR at build time.
        input.KMHR_Constant_label = Label("SpeedUnit", hud, 450, -320, 80, 50, ConstantStrings.KM_HR);
        input.oneNumber = Tex("oneNumber");
        input.twoNumber = Tex("twoNumber");
        input.threeNumber = Tex("threeNumber");
        input.go = Tex("go");
        input.ting = Clip("ting");
        input.tong = Clip("tong");
        // The countdown image starts with no texture and disabled.
        input.OneTwoThreeGo = Image("Countdown", hud, 0, 100, 200, 200, null);
        input.OneTwoThreeGo.enabled = false;

        var bar = Image("RankBar", hud, -490, 0, 20, 600, "rankBar").rectTransform;
        var ranking = bar.gameObject.AddComponent<positiontracker1>();
        // Slots 0–3 are the opponents' markers and slot 4 is the player's.
        ranking.CarColor = new RectTransform[5];
        for (int i = 0; i < 5; i++)
            ranking.CarColor[i] = Image(i < 4 ? "Marker" + (i + 1) : "PlayerMarker", bar, 0, 0, 20, 20, i < 4 ? "opponentMarker" : "playerMarker").rectTransform;

        monitor.wrongWay = Updater(1, "WrongWay", hud, 0, 200, 300, 60).gameObject;
        var counters = new[] { "Overtakes", "EnemiesCrashed", "NumberOne", "Skid", "Crashes" };
        for (int i = 0; i < counters.Length; i++)
        {
            // Panels stack downward at y = 250, 180, 110, 40 and -30. Icon names are lower-cased,
            // for example "enemiescrashedIcon". Their updaters take numbers 3 to 7.
            var panel = Image(counters[i] + "Panel", hud, 400, 250 - 70 * i, 200, 60, counters[i].ToLowerInvariant() + "Icon").rectTransform;
            Updater(3 + i, counters[i], panel, 30, 0, 120, 50);
        }
        var frame = Image("HealthFrame", hud, -300, -330, 300, 24, "healthFrame").rectTransform;
        // Anchored at -150 with a left pivot, the bar's left edge meets the 300-wide frame's left
        // edge. It can then grow rightward up to the 300 given as ACTUAL_HEALTH_LENGTH.
        monitor.health = Image("HealthBar", frame, -150, 0, 300, 24, "healthBar").rectTransform;
        monitor.health.pivot = new Vector2(0, 0.5f);
        monitor.ACTUAL_HEALTH_LENGTH = 300;
        monitor.hitEffect = Prefab("HitEffect");
        monitor.particleEffect = Image("ParticleEffect", hud, 0, 0, 600, 400, "particles").gameObject;
        monitor.particleEffect.SetActive(false);
        monitor.rearView = Image("RearView", hud, 0, 300, 400, 120, "rearViewCamera").gameObject;
        monitor.rearView.SetActive(false);
        Responder(5, "Pause", hud, 440, 320, 80, 80);
        Responder(4, "RearViewButton", hud, 440, 200, 100, 80);

        var panels = Canvas("Panels");
        var pause = Image("PausePanel", panels, 0, 0, 500, 400, "pausePanel").rectTransform;
        monitor.pausePanel = pause.gameObject;
        Responder(6, "Resume", pause, 0, 100, 200, 70);
        Responder(7, "Restart", pause, 0, 0, 200, 70);
        Responder(8, "Quit", pause, 0, -100, 200, 70);
        // The pause panel is built active with its buttons, then hidden.
        pause.gameObject.SetActive(false);

        var door = Image("CrashPanel", panels, 0, 0, 500, 400, "crashPanel").rectTransform;
        monitor.door = door.gameObject;
        // Continue is a plain uGUI Button calling the monitor directly, not a numbered Responder.
        var resume = Image("ContinueVideo", door, 0, 100, 200, 70, "continueVideo").gameObject.AddComponent<Button>();
        resume.onClick.AddListener(monitor.ContinueWithVideo);
        // These buttons reuse numbers 7 and 8, the same as Restart and Quit on the pause panel.
        Responder(7, "CrashRestart", door, 0, 0, 200, 70);
        Responder(8, "CrashQuit", door, 0, -100, 200, 70);
        door.gameObject.SetActive(false);

        var results = Image("ResultsPanel", panels, 0, 0, 800, 600, "resultsPanel").rectTransform;
        monitor.resultsPanel = results.gameObject;
        var over = results.gameObject.AddComponent<GameOver>();
        over.headingLabel = Label("Heading", results, 0, 240, 600, 60);
        over.descriptionLabel = Label("Description", results, 0, 180, 600, 50);
        // Index 0 is the win heading and index 1 the lose heading, both placed at the same spot.
        over.headingImage = new[] { Image("WinHeading", results, 0, 240, 300, 60, "winHeading"), Image("LoseHeading", results, 0, 240, 300, 60, "loseHeading") };
        over.descriptionImage = new RawImage[5];
        // Place1–5 all sit at (-250, 120), with textures place_1 to place_5.
        for (int i = 0; i < 5; i++) over.descriptionImage[i] = Image("Place" + (i + 1), results, -250, 120, 120, 60, "place_" + (i + 1));
        over.timeTaken = Label("TimeTaken", results, 0, 60, 600, 50);
        over.timeBest = Label("BestTime", results, 0, 0, 600, 80);
        over.star_1 = Image("Star1", results, -100, 130, 60, 60, "star").transform;
        over.star_2 = Image("Star2", results, 0, 130, 60, 60, "star").transform;
        over.star_3 = Image("Star3", results, 100, 130, 60, 60, "star").transform;
        over.bestTimeBadge = Image("BestTimeBadge", results, 250, 0, 100, 100, "bestTimeBadge").transform;
        over.tickSound = Clip("tick");
        over.hitSound = Clip("hit");
        over.text_progressAlert = Label("ProgressAlert", results, 0, -90, 700, 50);
        over.text_bonus = Label("BonusLevel", results, 300, -150, 80, 50);
        // The three crash-bonus images share the BonusLevel label's position at (300, -150).
        over.crash_Bonus1 = Image("CrashBonus1", results, 300, -150, 100, 100, "crashBonusNumbered");
        over.crash_Bonus2 = Image("CrashBonus2", results, 300, -150, 100, 100, "crashBonus");
        over.crash_Bonus3 = Image("CrashBonus3", results, 300, -150, 100, 100, "crashBonusUnlocked");
        var winBar = Panel("WinBar", results, 0, -150, 400, 30);
        // With a left pivot at -200, the fill starts at the 400-wide bar's left edge.
        over.progressBarWin = Image("WinBarFill", winBar, -200, 0, 400, 30, "barFill").rectTransform;
        over.progressBarWin.pivot = new Vector2(0, 0.5f);
        Label("WinBarText", winBar, 0, 0, 100, 30);
        var lostBar = Panel("LostBar", results, 0, -150, 400, 30);
        over.progressBarLost = Image("LostBarFill", lostBar, -200, 0, 400, 30, "barFill").rectTransform;
        over.progressBarLost.pivot = new Vector2(0, 0.5f);
        Label("LostBarText", lostBar, 0, 0, 100, 30);
        // Only the win bar starts active.
        lostBar.gameObject.SetActive(false);
        // The HUD input and GameOver both hold the same lost-bar fill.
        input.progressBarLost = over.progressBarLost;
        // NextLevel uses number 8, as Quit does, and starts hidden.
        var next = Responder(8, "NextLevel", results, 250, -250, 200, 70);
        input.nextLevelButton = next.transform;
        next.gameObject.SetActive(false);
        Responder(7, "ResultsRestart", results, 0, -250, 200, 70);
        Responder(3, "ResultsMenu", results, -250, -250, 200, 70);
        results.gameObject.SetActive(false);
    }
}
