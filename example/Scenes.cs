// The two scenes that the scripts load, built in code: what Unity keeps in scene files (objects,
// prefabs, inspector values and button wiring) is held here. Art is blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code, and keeps the map from button objects to their click
/// actions that Click reads.
/// </summary>
public static class Scenes
{
    // What each button calls when it is clicked, as a UI button's OnClick would.
    static readonly Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action>();

    /// <summary>
    /// Each builder runs through Load when EngineHost calls back for that scene name, so a scene is
    /// rebuilt from scratch on every load.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene("MainMenuScene", () => Load("MainMenuScene", MainMenuScene));
        EngineHost.RegisterScene("Scene1", () => Load("Scene1", Scene1));
    }

    static void Load(string name, Action build)
    {
        Console.WriteLine("Scene loaded: " + name);
        // The map is cleared before building, so buttons wired in the previous scene cannot be
        // clicked; keys are always objects of the scene just built.
        buttons.Clear();
        build();
    }

    // Clicks the active button of that name; false when there is none.
    public static bool Click(string name)
    {
        var button = GameObject.Find(name);
        // An active object with the name but no wiring counts the same as no object: false, and
        // nothing runs.
        if (button == null || !buttons.TryGetValue(button, out var onClick)) return false;
        onClick();
        return true;
    }

    static void MainMenuScene()
    {
        // The camera sits at z -10, and every object made by Obj has z 0 at first.
        var camera = Obj("Main Camera", null, 0, 0, "MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.Add<Camera>(c => c.orthographicSize = 25);
        camera.Add<CameraMove>(m => m.speed = 1);
        Obj("MouseIcon").Add<MouseIcon>(m => m.cursorImage = new Texture2D("cursor"));
        Obj("SiteLock").Add<TestSiteLock>();
        Button(Obj("Play", null, 0, 5).Add<MainMenu>(), m => m.StartGame());
        Button(Obj("PortalButton", null, -10, -5).Add<Open_KongPage>(), o => o.OpenFacebook());
        Button(Obj("MusicButton", null, 0, -5).Add<Open_MusicPage>(), o => o.OpenMusicPage());
        Button(Obj("SocialButton", null, 10, -5).Add<Open_facebookPage>(), o => o.OpenFacebook());
        // The menu soldier has gravityScale 0 so it stays at y -13.8, the same height at which
        // Scene1 places its player.
        var soldier = Obj("MenuSoldier", null, 0, -13.8f);
        soldier.Add<Rigidbody2D>(r => r.gravityScale = 0);
        soldier.Add<Animator>();
        soldier.Add<Movement>(m => m.maxSpeed = 5);
    }

    /// <summary>
    /// Referenced objects are built before the scripts that point at them: effects first, then
    /// projectiles, enemies, waves, soldiers and panels. Each setter runs inside Add, so a
    /// reference must already exist when its line runs.
    /// </summary>
    static void Scene1()
    {
        var camera = Obj("Main Camera", null, 0, 0, "MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.Add<Camera>(c => c.orthographicSize = 25);
        camera.Add<Animator>();
        // The ground collider is 2 high and centred at -16.5, so its top edge is at -15.5.
        Obj("Ground", null, 0, -16.5f, "Ground").Add<BoxCollider2D>(b => b.size = new Vector2(200, 2));
        var background = Obj("Background");
        background.Add<Background_Parallax>(p => { p.ThisObject = background.Add<Renderer>(); p.speed = 0.05f; });
        var clouds = Obj("Clouds", null, 0, 15);
        clouds.Add<Background_Movement>(m => m.MovementSpeedX = 2);
        clouds.Add<Background_Positionreset>();
        Obj("MouseIcon").Add<MouseIcon>(m => m.cursorImage = new Texture2D("cursor"));

        // The stats object is tagged "SoldierStats", the same string the soldier scripts receive
        // in stat_object_tag. The tag and those strings must stay equal.
        var stats = Obj("SoldierStats", null, 0, 0, "SoldierStats").Add<Soliders_BaseStats>(s =>
        {
            s.HP = 100; s.HP_Recovery = 10; s.DMG = 10; s.Magazine_Size = 20; s.Fire_Delay = 0.2f; s.Reload_Time = 2;
            s.skill_DMG_multiplier = 1.1f; s.skill_Reload_Time = 10; s.skill_Impacts_allowed = 2; s.reload_cost = 20;
            s.buysoldiercost = 100;
        });
        var soldierCount = Obj("SoldierCount").Add<IA_PlayerAmount>();

        var gui = Obj("GUI_Elements");
        // The game starts with 200 money, and the same GuiElements later also gets the buy panel's
        // money label.
        var money = gui.Add<GuiElements>(g => { g.Money = 200; g.MoneyText = Label(gui, "MoneyText"); });
        var star = Obj("Star", gui);
        star.Add<Score_Store>();
        Label(star, "ScoreText");
        Obj("KongApi").Add<KongregateAPI>();
        var timer = Obj("Timer", null, 0, 23);
        var timerScript = timer.Add<Timer>(t => t.TimerSlider = timer.Add<Slider>());
        var waveName = Label(timer, "WaveName");

        // Effects and popups
        var popup = Fx("DamagePopup", 1);
        // The popup's "Text" label is created inside the setter and becomes a child of the popup.
        popup.Add<BulletTextDamage>(b => b.DamageCanvas = Label(popup, "Text"));
        popup.Add<TranslateGuiDamage>();
        var numberPopup = Fx("NumberPopup", 1);
        numberPopup.Add<TranslateGuiDamage>();
        Label(numberPopup, "Text");
        var coin = Fx("Coin", 1.5f);
        coin.Add<TranslateGuiMoneyReload>();
        Label(coin, "Text");
        var costPopup = Fx("ReloadCostPopup", 1);
        costPopup.Add<TranslateGuiMoneyReload>();
        Label(costPopup, "Text");
        var hit = Fx("HitFx", 0.3f);
        var flash = Fx("MuzzleFlash", 0.05f);
        var smoke = Fx("Smoke", 1);
        var symbol = Fx("AttackSymbol", 1);
        var levelFx = Fx("LevelUpFx", 1);
        var bonusText = Fx("BonusText", 1.5f);
        var death = Fx("DeathExplosion", 0.6f);
        death.Add<CameraShakeActivate>();
        // The big explosion is tagged "BulletEnemy" and carries Enemy_Damage 20 with an 8 by 8
        // collider, so it hurts like an enemy hit.
        var blast = Fx("BigExplosion", 0.6f, "BulletEnemy");
        blast.Add<CameraShakeMediumActivate>();
        blast.Add<Enemy_Damage>(d => d.Damage = 20);
        blast.Add<BoxCollider2D>(b => b.size = new Vector2(8, 8));
        var attackFx = Fx("AttackFx", 0.5f);
        // Attack effects spawn the number popup, not the bullet damage popup.
        attackFx.Add<CreateDamageText>(c => c.DamagePrefabText = numberPopup);
        var groundAttack = Fx("GroundAttack", 0.3f, "BulletEnemy");
        groundAttack.Add<Enemy_Damage>(d => d.Damage = 10);
        groundAttack.Add<BoxCollider2D>(b => b.size = new Vector2(3, 3));
        groundAttack.Add<CameraShakeActivate>();
        groundAttack.Add<CreateDamageText>(c => c.DamagePrefabText = numberPopup);
        var cartridge = Falling("Cartridge");
        var magazine = Falling("Magazine");

        // Projectiles
        var bullet = Bullet("Bullet", hit, popup);
        // The shotgun bullet is the parent prefab. The two pellets become its children, turned +8
        // and -8 degrees, so one shot fires three projectiles.
        var shotgun = Bullet("ShotgunBullet", hit, popup);
        foreach (float angle in new[] { 8f, -8f })
        {
            var pellet = Bullet("Pellet", hit, popup, shotgun, angle);
            // GetComponent finds the BulletPlayer that Bullet added, because each Add runs its
            // setter right away, after the earlier components exist.
            pellet.Add<Damage_SMG4_SubShootGun>(d => { d.ParentBulletPlayer = shotgun.GetComponent<BulletPlayer>(); d.OwnBulletPlayer = pellet.GetComponent<BulletPlayer>(); });
            pellet.Add<DettachBullet>();
        }
        var skillBullet = Prefab("SkillBullet", "BulletMG3_Skill");
        skillBullet.Add<BoxCollider2D>(b => b.size = new Vector2(0.5f, 0.5f));
        // skillScript is kept so the skill pellets below can point to their parent's script.
        var skillScript = skillBullet.Add<BulletMG2_Skill>(b => { b.Explosion = hit; b.DamageCanvas = popup; b.bulletSpeed = 30; });
        foreach (float angle in new[] { 10f, -10f })
        {
            var pellet = Bullet("SkillPellet", hit, popup, skillBullet, angle);
            pellet.Add<Damage_SMG4_SubShootGunSkill>(d => { d.ParentScript = skillScript; d.OwnBulletPlayer = pellet.GetComponent<BulletPlayer>(); });
            pellet.Add<Detach_bulletskill>();
        }
        var grenadeBlast = Fx("GrenadeExplosion", 1);
        grenadeBlast.Add<CameraShakeMediumActivate>();
        // The damage wave is a child of the grenade explosion, so it exists only while that
        // explosion does, which Fx limits to 1 second.
        var wave = Obj("DamageWave", grenadeBlast, 0, 0, "Damage_Wave_Player");
        wave.Add<BoxCollider2D>(b => b.size = new Vector2(8, 8));
        wave.Add<Damage_Wave>(d => d.DamageCanvas = popup);
        var grenade = Prefab("Grenade", "Granade_Player1Skill");
        grenade.Add<BoxCollider2D>(b => b.size = new Vector2(0.8f, 0.8f));
        grenade.Add<Bullet_GranadeSkill>(b => { b.Explosion = grenadeBlast; b.DamageCanvas = popup; });
        var enemyBullet = Prefab("EnemyBullet", "BulletEnemy");
        enemyBullet.Add<BoxCollider2D>(b => b.size = new Vector2(0.5f, 0.5f));
        enemyBullet.Add<BulletEnemy>(b => b.Explosion = death);
        enemyBullet.Add<Enemy_Damage>(d => d.Damage = 5);

        // Enemies
        var walker = Enemy("Walker", 10, 3);
        // EnemyLife takes the enemy's first child for the health bar, so it must run after Enemy
        // has created HealthCanvas.
        var walkerLife = EnemyLife(walker, 50, death, coin);
        walker.Add<TheDarkMovement>(m => { m.movementSpeed = 3; m.AttackAnimation = attackFx; m.X_Scale = 1; });
        var attackPlace = Obj("AttackPlace", walker, 2, 0);
        var symbolPlace = Obj("SymbolPlace", walker, 0, 3);
        walker.Add<Ground_EnemyAttack_1>(a =>
        {
            a.attackFX = groundAttack; a.attackFX_symbol = symbol; a.attackFX_place = attackPlace; a.attackFX_symbol_place = symbolPlace;
            a.attack_delay_time = 1; a.timer_next_attack = 4;
        });
        walker.Add<Enemey_ActivateAttack_LessFife>(a => { a.attackFX_symbol = symbol; a.attackFX_symbol_place = symbolPlace; });
        // The life text shows the walker's Life, which EnemyLife returned.
        Label(walker, "LifeText").gameObject.Add<DamageText>(d => d.lifeScript = walkerLife);

        var ghost = Enemy("Ghost", 8, 3);
        EnemyLife(ghost, 20, death, coin);
        ghost.Add<SpriteRenderer>();
        ghost.Add<TheDarkMovement>(m => { m.movementSpeed = 4; m.AttackAnimation = attackFx; });
        ghost.Add<Godti_Dissapear>(g => g.dissapearFX = smoke);
        // Child 0 is the HealthCanvas from Enemy.
        ghost.transform.GetChild(0).gameObject.Add<Canvas>();

        var eye = Enemy("Eye", 5, 3);
        EnemyLife(eye, 25, death, coin);
        eye.Add<TheEye>(e => e.ScaleY = 1);
        var eyeHole = Obj("FireHole", eye, 2, 0);
        eye.Add<EnemyShoot>(s =>
        {
            s.Bullet = enemyBullet; s.FireHole = eyeHole; s.attackFX_symbol = symbol; s.attackFX_symbol_place = eyeHole;
            s.fireRate = 0.3f; s.ReloadTime = 3;
        });
        eye.Add<Enemy_AttackAnimation>(a => a.AttackAnimation = attackFx);

        var red = Enemy("RedOne", 15, 3);
        // This enemy's health bar hangs directly under it, not under HealthCanvas as EnemyLife
        // does.
        red.Add<The_DarkRed_Life>(l => { l.life = 40; l.HealthBar = Bar(red, "HealthBar"); l.DeadAnimation = death; });
        red.Add<The_DarkRed_Movement>(m => { m.MoveSpeed = 4; m.TheDarkRed = red; m.AttackAnimation = attackFx; });

        var crystal = Prefab("Crystal", "BulletEnemy");
        // The crystal projectile prefab is turned -90 degrees around z.
        crystal.transform.rotation = Quaternion.Euler(0, 0, -90);
        crystal.Add<BoxCollider2D>(b => b.size = new Vector2(0.6f, 0.6f));
        crystal.Add<BulletEnemy>(b => b.Explosion = hit);
        crystal.Add<Enemy_Damage>(d => d.Damage = 5);
        crystal.Add<crystal_autofire>(c => c.own_animator = crystal.Add<Animator>());
        var crystalEnemy = Enemy("CrystalEnemy", 10, 3);
        EnemyLife(crystalEnemy, 60, death, coin);
        crystalEnemy.Add<Crystal_Enemy_Movement>(m => m.AttackAnimation = attackFx);
        crystalEnemy.Add<Enemy_specialattak_absorb_bullets>();
        Obj("Crystals", crystalEnemy, 0, -2).Add<create_crystals>(c => c.crystals = crystal);

        var sign = Fx("WarningSign", 2);
        sign.Add<SpriteIntermitent>(s => s.ThisObjet = sign.Add<SpriteRenderer>());
        // The bomb deals 20 on contact with a 2 by 2 collider, and its death and timer both use
        // the big explosion.
        var bomb = Enemy("Bomb", 20, 2);
        bomb.Add<FlyingBomb_Life>(l => { l.life = 20; l.HealthBar = Bar(bomb, "HealthBar"); l.DeadAnimation = blast; });
        bomb.Add<FlyingBomb_Timer>(t => { t.TimerToExplode = 5; t.Timer_text = Label(bomb, "Countdown"); t.Explosion = blast; });
        bomb.Add<Rigidbody2D>(r => r.gravityScale = 0.3f);
        // The sign position is 52 below the bomb, in the bomb's local space.
        bomb.Add<Create_WarningSign>(c => { c.warningSign = sign; c.warningSignPlace = Obj("SignPlace", bomb, 0, -52); });

        // The eagle has 0 contact damage and is destroyed after 30 seconds.
        var eagle = Enemy("Eagle", 0, 3);
        eagle.Add<Animator>();
        eagle.Add<Golden_Eagle_Movement>();
        eagle.Add<EnemyLifeScript>(l => l.life = 20);
        eagle.Add<Destroy>(d => d.DestroyTime = 30);

        // Waves: each runs its spawners, then starts the next; after the last one, the win message.
        var youWin = Prefab("YouWin");
        // The win prefab's label text is set directly, since this Text is returned by Label.
        Label(youWin, "Text").text = "YOU WIN";
        var waves = Obj("Waves");
        // The win message starts inactive and is last in the chain, as the NextWave of wave 3.
        var win = Obj("WinMessage", waves);
        win.Add<YouWinCreation>(y => y.youWinObject = youWin);
        win.SetActive(false);
        // The waves are built from last to first, because Wave needs the next object: wave 3 leads
        // to the win message, wave 2 to wave 3, and wave 1 to wave 2.
        var wave3 = Wave(waves, "WAVE 3", timerScript, waveName, win);
        AddSpawner(wave3, crystalEnemy, 20);
        AddSpawner(wave3, eye, 12);
        Obj("GroundSpawner", wave3).Add<Spawner_Ground>(s => { s.enemy = walker; s.spawnTime = 5; });
        var wave2 = Wave(waves, "WAVE 2", timerScript, waveName, wave3);
        AddSpawner(wave2, ghost, 8);
        AddSpawner(wave2, red, 12);
        Obj("RockSpawner", wave2).Add<Spawner_Rocks>(s => { s.enemy = bomb; s.spawnTime = 10; });
        Obj("BonusSpawner", wave2).Add<SpawnerBonus>(s => { s.enemy = eagle; s.spawnTime = 5; s.min_SpawnTime = 20; s.Max_SpawnTime = 30; });
        var wave1 = Wave(waves, "WAVE 1", timerScript, waveName, wave2);
        Obj("GroundSpawner", wave1).Add<Spawner_Ground>(s => { s.enemy = walker; s.spawnTime = 6; s.spawn_start = 2; });
        AddSpawner(wave1, eye, 15);
        // Wave leaves every wave inactive, so only wave 1 runs at the start.
        wave1.SetActive(true);

        // Soldiers
        var gameOver = Prefab("GameOver");
        // Game over gets both score scripts, a final score label and the reached-wave text.
        gameOver.Add<Score_Store>();
        gameOver.Add<Score_Store_GameOver>();
        gameOver.Add<NextScene>();
        Label(gameOver, "FinalScore");
        Label(gameOver, "WaveReached").gameObject.Add<Wave_text_GameOver>();
        var soldierLost = Fx("SoldierLost", 2);
        // The player soldier gets the game-over prefab as its lost object; bought soldiers get the
        // SoldierLost effect instead.
        var mainSoldier = Soldier("Player", stats, gameOver, smoke, numberPopup, levelFx, bonusText);
        mainSoldier.Add<PlayerMovementControl>(p => p.speed = 0.2f);
        mainSoldier.Add<MoveAnimation>(m => m.Script = mainSoldier.GetComponent<PlayerMovementControl>());
        var arm = Obj("Arm", mainSoldier, 0.5f, 1);
        var look = arm.Add<LookAtTarget>();
        mainSoldier.Add<FlipAiming>(f => f.Aimscript = look);
        // LookAtTarget and FlipAiming refer to each other, so the second link is set after
        // FlipAiming exists.
        look.FlipBool = mainSoldier.GetComponent<FlipAiming>();
        var armAnimator = arm.Add<Animator>();
        var fireHole = Obj("FireHole", arm, 1.5f);
        // look.FlipBool is read when this setter runs, so this line must stay after the one that
        // sets it, or the fire hole gets null.
        fireHole.Add<CorrectRotate>(c => { c.rotateReference = arm; c.FlipBool = look.FlipBool; });
        var hole = Obj("FireHoleCartridge", arm, 0.3f);
        var gunSound = Obj("GunSound", arm);
        var shooter = arm.Add<Shootbulletwithmouse>(s =>
        {
            s.Bullet = bullet; s.granade = grenade; s.granade_smokefx = smoke; s.Skill_bar = Bar(mainSoldier, "SkillBar");
            // The same fire hole object serves as both bullet origin and flash origin.
            s.FireHole = fireHole; s.FireHoleFlash = fireHole; s.FireHoleCartridge = hole; s.BulletFlash = flash;
            s.BulletCartridge = cartridge; s.MagazineCartridge = magazine; s.ReloadingGUI = Hidden(mainSoldier, "Reloading");
            s.ReloadAnim = armAnimator; s.Fire_Anim = armAnimator; s.MagazineSize = 20; s.stat_object_tag = "SoldierStats";
        });
        arm.Add<Activate_GunSound_Player>(a => { a.SoundSource = gunSound; a.MainScript = shooter; });
        // PlayerIA_Experience was added in Soldier before the arm existed, so its damage script is
        // set here once the shooter is built.
        mainSoldier.GetComponent<PlayerIA_Experience>().DamageClass = shooter;

        // The bought soldier stays a prefab for BuyPlayerSoldier1 to spawn; only the player is
        // instantiated below.
        var boughtSoldier = Soldier("Soldier", stats, soldierLost, smoke, numberPopup, levelFx, bonusText);
        boughtSoldier.Add<DeactivateSprites_AfterBuy>();
        boughtSoldier.Add<PlayerIA_Movement>(m => m.WalkAnimation = boughtSoldier.GetComponent<Animator>());
        var iaArm = Obj("Arm", boughtSoldier, 0.5f, 1);
        var iaLook = iaArm.Add<PlayerIA_LookAt>();
        boughtSoldier.Add<Flip_Aiming_IAplayer>(f => f.Aimscript = iaLook);
        iaLook.FlipBool = boughtSoldier.GetComponent<Flip_Aiming_IAplayer>();
        var iaAnimator = iaArm.Add<Animator>();
        var iaHole = Obj("FireHole", iaArm, 1.5f);
        // As for the player, iaLook.FlipBool must be set before this setter runs.
        iaHole.Add<CorrectRotateIA_Player>(c => { c.rotateReference = iaArm; c.FlipBool = iaLook.FlipBool; c.Pointparent = iaLook; });
        var iaCartridgeHole = Obj("FireHoleCartridge", iaArm, 0.3f);
        var iaShooter = iaArm.Add<PlayerIA_ShootArms>(s =>
        {
            s.ReloadAnim = iaAnimator; s.GunAnim = iaAnimator; s.stat_object_tag = "SoldierStats"; s.enemyActive = iaLook;
            s.Bullet = shotgun; s.BulletFlash = flash; s.BulletCartridge = cartridge; s.MagazineCartridge = magazine;
            s.Skill_Bullet = skillBullet; s.Skill_Bullet_Fx = levelFx; s.Skill_Bullet_Fx_Place = iaArm; s.Skill_bar = Bar(boughtSoldier, "SkillBar");
            s.FireHole = iaHole; s.FireHoleFlash = iaHole; s.FireHoleCartridge = iaCartridgeHole; s.ReloadingGUI = Hidden(boughtSoldier, "Reloading");
            s.ReloadGUI_Money = costPopup; s.ReloadGUI_Money_place = Obj("CostPlace", boughtSoldier, 0, 3); s.MagazineBullet = 20;
        });
        iaArm.Add<ActivateGunSound>(a => { a.SoundSource = Obj("GunSound", iaArm); a.MainScript = iaShooter; });
        // As for the player, the experience script gets its shooter after the arm is built.
        boughtSoldier.GetComponent<PlayerIA_Experience>().IA_DamageClass = iaShooter;
        // The player is placed at (0, -13.8), just above the ground's top edge at -15.5.
        UnityEngine.Object.Instantiate(mainSoldier, new Vector3(0, -13.8f, 0), Quaternion.identity);

        // Panels: the buy panel, the pause menu with the sound buttons, and the controls hint.
        var panel = Obj("BuyPanel");
        // buyMenu is kept so its MainMenu can be set once the pause menu exists.
        var buyMenu = panel.Add<BuyMenu>();
        // The panel money label is attached to the GuiElements made earlier, so one script updates
        // both money labels.
        money.MoneyTextBuyPanel = Label(panel, "PanelMoney");
        var buy = Obj("BuySoldier", panel).Add<BuyPlayerSoldier1>(b =>
        {
            b.SoldierToBuy = boughtSoldier; b.SmokeFx = smoke; b.ia_playercount = soldierCount; b.basePrice = 100;
            // The price label is a child of the BuySoldier object.
            b.pricetext = Label(b.gameObject, "Price");
        });
        Button(buy, b => b.BuySoldier());
        var count = Obj("SoldierCountText", panel);
        count.Add<Ia_AmountPlayer_NumberPanel>(n => { n.amount_number = soldierCount; n.number_text = count.Add<Text>(); });
        // Upgrades receives the buy script because the price-reduction upgrade changes its base
        // price.
        Upgrades(panel, stats, money, buy);
        Readouts(panel, stats);
        // The panel is hidden only after its children are built.
        panel.SetActive(false);
        var pause = Obj("PauseMenu");
        // Both sound buttons share this one mixer.
        var mixer = new AudioMixer { name = "MainMixer" };
        Button(Obj("Music", pause).Add<ActivateMixerGroup>(m =>
        {
            m.mainMixer = mixer; m.soundON = new Sprite("music_on"); m.soundOff = new Sprite("music_off"); m.gameObject.Add<Image>();
        }), m => m.SetMusicVolume0());
        Button(Obj("Sound", pause).Add<ActivateMixerGroup_Sound>(m =>
        {
            m.mainMixer = mixer; m.soundON = new Sprite("sound_on"); m.soundOff = new Sprite("sound_off"); m.gameObject.Add<Image>();
        }), m => m.SetMusicVolume0());
        pause.SetActive(false);
        // This is set only now because the pause menu did not exist when BuyMenu was added.
        buyMenu.MainMenu = pause;
        var controls = Obj("Controls");
        // All three control scripts receive both the buy panel and the pause menu.
        controls.Add<ActivateBuyPanel>(a => { a.PanelMenu = panel; a.MainMenu = pause; });
        controls.Add<ActivateMainMenu>(a => { a.MainMenu = pause; a.BuyMenu = panel; });
        controls.Add<Dissable_PlayerInput>(d => { d.MainMenu = pause; d.BuyMenu = panel; });
        var canvas = Obj("Canvas");
        var shortHint = Prefab("ControlsShort");
        Label(shortHint, "Text").text = "ESC: pause  SPACE: shop";
        var hint = Obj("ControlsHint", canvas, 0, -20);
        Label(hint, "Text").text = "A/D or arrows: move  mouse: aim  left click: fire  right click: grenade  SPACE: shop  ESC: pause";
        // The long hint gets the short hint prefab and its own object as the place to use.
        hint.Add<destroy_afterspacebar>(d => { d.Controls = shortHint; d.Controls_Place = hint; });
    }

    /// <summary>
    /// Tiers makes three sprites for an upgrade family. The second-level upgrades reuse s[2] of the
    /// same family, because s is reassigned only after both calls.
    /// </summary>
    static void Upgrades(GameObject panel, Soliders_BaseStats stats, GuiElements money, BuyPlayerSoldier1 buy)
    {
        Sprite[] Tiers(string name) => new[] { new Sprite(name + "_1"), new Sprite(name + "_2"), new Sprite(name + "_3") };
        var s = Tiers("damage");
        Upgrade<DamageIncrease_Skill>(panel, "DamageUp", u => { u.Soliders_Base_Stats = stats; u.MoneyScript = money; u.damage_increase = 10; u.Cost = 100; u.Skill_1 = s[0]; u.Skill_2 = s[1]; u.Skill_3 = s[2]; }, u => u.Increase_Damage());
        Upgrade<DamageIncrease_Skill_V2>(panel, "DamageUp2", u => { u.Soliders_Base_Stats = stats; u.MoneyScript = money; u.damage_increase = 20; u.Cost = 300; u.Skill_1 = s[2]; }, u => u.Increase_Damage());
        s = Tiers("regen");
        Upgrade<HP_Reg_Skill>(panel, "HpRegen", u => { u.soldier_base_stats = stats; u.MoneyScript = money; u.hp_reg = 5; u.Cost = 100; u.Skill_1 = s[0]; u.Skill_2 = s[1]; u.Skill_3 = s[2]; }, u => u.Add_hp_reg());
        s = Tiers("magazine");
        Upgrade<MagazineSize_Skill>(panel, "MagazineUp", u => { u.Soliders_Base_Stats = stats; u.MoneyScript = money; u.magazine_increase = 5; u.Cost = 100; u.Skill_1 = s[0]; u.Skill_2 = s[1]; u.Skill_3 = s[2]; }, u => u.Increase_magazine());
        Upgrade<MagazineSize_Skill_2>(panel, "MagazineUp2", u => { u.Soliders_Base_Stats = stats; u.MoneyScript = money; u.magazine_increase = 10; u.Cost = 300; u.Skill_1 = s[2]; }, u => u.Increase_magazine());
        s = Tiers("life");
        Upgrade<MaxLife_Skill>(panel, "MaxLifeUp", u => { u.soldier_base_stats = stats; u.MoneyScript = money; u.Percentaje_maxlife = 10; u.Cost = 100; u.Skill_1 = s[0]; u.Skill_2 = s[1]; u.Skill_3 = s[2]; }, u => u.Add_MaxLife());
        Upgrade<MaxLifeSkillV2>(panel, "MaxLifeUp2", u => { u.soldier_base_stats = stats; u.MoneyScript = money; u.increase_life = 50; u.Cost = 300; u.Skill_1 = s[2]; }, u => u.Add_MaxLife());
        s = Tiers("price");
        Upgrade<ReduceCost_Skill>(panel, "SoldierPriceDown", u => { u.costbasebutton = buy; u.MoneyScript = money; u.reduceBaseCost = 10; u.Cost = 100; u.Skill_1 = s[0]; u.Skill_2 = s[1]; u.Skill_3 = s[2]; }, u => u.Reduce_Cost());
        s = Tiers("reload_cost");
        Upgrade<ReloadCost_Skill>(panel, "ReloadCostDown", u => { u.Soliders_Base_Stats = stats; u.MoneyScript = money; u.reduceReloadCost = 5; u.Cost = 100; u.Skill_1 = s[0]; u.Skill_2 = s[1]; u.Skill_3 = s[2]; }, u => u.Reload_CostReduced());
        Upgrade<ReloadTime_Skill>(panel, "ReloadTimeDown", u => { u.Soliders_Base_Stats = stats; u.MoneyScript = money; u.ReloadTime_percentajeReduced = 25; u.Cost = 200; u.Skill_1 = new Sprite("reload_time_1"); }, u => u.Reload_Reduction());
        s = Tiers("skill_damage");
        Upgrade<SkillDamage_Skill>(panel, "SkillDamageUp", u => { u.Soliders_Base_Stats = stats; u.MoneyScript = money; u.Cost = 150; u.Skill_1 = s[0]; u.Skill_2 = s[1]; u.Skill_3 = s[2]; }, u => u.Increase_dmgSkill());
        s = Tiers("skill_impact");
        Upgrade<SkillImpact_Skill>(panel, "SkillImpactUp", u => { u.Soliders_Base_Stats = stats; u.MoneyScript = money; u.Cost = 150; u.Skill_1 = s[0]; u.Skill_2 = s[1]; u.Skill_3 = s[2]; }, u => u.Increase_dmgSkill());
        Upgrade<SkillReloadTime_Skill>(panel, "SkillTimeDown", u => { u.Soliders_Base_Stats = stats; u.MoneyScript = money; u.SkillReloadTime_PercentajeReduced_Sec = 20; u.Cost = 200; u.Skill_1 = new Sprite("skill_time_1"); }, u => u.Reload_Reduction());
    }

    /// <summary>
    /// Each upgrade button gets an Image, its script configured by set, and the click action wired
    /// to that script.
    /// </summary>
    static void Upgrade<T>(GameObject panel, string name, Action<T> set, Action<T> onClick) where T : MonoBehaviour, new()
    {
        var button = Obj(name, panel);
        button.Add<Image>();
        Button(button.Add(set), onClick);
    }

    /// <summary>
    /// Each readout is a slider with its own maximum, for example 300 for HP and 3 for reload time,
    /// plus a label; HP regen and reload cost show text only.
    /// </summary>
    static void Readouts(GameObject panel, Soliders_BaseStats stats)
    {
        Stat<Stats_PrefabHP>(panel, "HpStat", 300, (r, bar, text) => { r.StatScript = stats; r.OwnSlider = bar; r.panel_textHP = text; });
        Stat<Stats_PrefabDAMAGE>(panel, "DamageStat", 50, (r, bar, text) => { r.StatScript = stats; r.OwnSlider = bar; r.panel_textDMG = text; });
        Stat<Stats_PrefabMAGAZINE>(panel, "MagazineStat", 60, (r, bar, text) => { r.StatScript = stats; r.OwnSlider = bar; r.panel_textMagazine = text; });
        Stat<Stats_PrefabRELOADTIME>(panel, "ReloadTimeStat", 3, (r, bar, text) => { r.StatScript = stats; r.OwnSlider = bar; r.panel_textReload = text; });
        Stat<Stats_PrefabRELOADTIME_Skill>(panel, "SkillTimeStat", 10, (r, bar, text) => { r.StatScript = stats; r.OwnSlider = bar; r.panel_textReload = text; });
        Stat<Stats_PrefabSkillDamage>(panel, "SkillDamageStat", 100, (r, bar, text) => { r.StatScript = stats; r.OwnSlider = bar; r.panel_textFireDelay = text; });
        var regen = Obj("HpRegenStat", panel);
        regen.Add<Text>();
        regen.Add<HP_Reg_BuyPanel>(h => h.player_base_stats = stats);
        var cost = Obj("ReloadCostStat", panel);
        cost.Add<Text>();
        cost.Add<ReloadCost_BuyPanel>(r => r.player_base_stats = stats);
    }

    /// <summary>
    /// The slider is created first so set receives it. The "Text" label is created while set is
    /// called, as a child of the readout.
    /// </summary>
    static void Stat<T>(GameObject panel, string name, float max, Action<T, Slider, Text> set) where T : MonoBehaviour, new()
    {
        var readout = Obj(name, panel);
        var bar = readout.Add<Slider>(s => s.maxValue = max);
        readout.Add<T>(r => set(r, bar, Label(readout, "Text")));
    }

    // A soldier (tag Player) with life, experience and their bars; its arm is added by the caller.
    static GameObject Soldier(string name, Soliders_BaseStats stats, GameObject lost, GameObject dead, GameObject damageText, GameObject levelFx, GameObject bonusText)
    {
        var soldier = Prefab(name, "Player");
        Obj("Body", soldier).Add<SpriteRenderer>();
        Obj("Helmet", soldier, 0, 1.5f).Add<SpriteRenderer>();
        soldier.Add<SpriteRenderer>();
        soldier.Add<Animator>();
        soldier.Add<BoxCollider2D>(b => b.size = new Vector2(2, 3));
        // life is kept so the experience script can refer to it.
        var life = soldier.Add<PlayerIA_Life>(l =>
        {
            l.stat_object_tag = "SoldierStats"; l.HealthBar = Bar(soldier, "HealthBar"); l.GameOverText_ArmyLostAudio = lost;
            l.hp_reovery_FX = levelFx; l.hp_reovery_FX_place = Obj("RecoveryPlace", soldier, 0, 2); l.deadFx = dead; l.damage_text = damageText;
        });
        var levelText = Obj("LevelUpText", soldier, 0, 4);
        levelText.Add<NoRotation_LvLupText>(n => n.Parent = soldier);
        soldier.Add<PlayerIA_Experience>(e =>
        {
            e.ExperienceBar = Bar(soldier, "ExperienceBar"); e.LevelUpFxPlace1 = soldier; e.LevelUpFxPlace2 = levelText;
            e.LevelUpFxPlace3 = Obj("BonusPlace", soldier, 0, 5); e.LevelUpFx = levelFx; e.LevelUpText = bonusText;
            e.MaxLife_IncreaseText = bonusText; e.Damage_IncreaseText = bonusText; e.LifeClass = life;
            e.Rank1 = new Sprite("rank_1"); e.Rank2 = new Sprite("rank_2"); e.Rank3 = new Sprite("rank_3"); e.Rank4 = new Sprite("rank_4");
            e.Rank5 = new Sprite("rank_5"); e.Rank6 = new Sprite("rank_6"); e.Rank7 = new Sprite("rank_7"); e.Rank8 = new Sprite("rank_8");
            e.Rank9 = new Sprite("rank_9"); e.Rank10 = new Sprite("rank_10"); e.Rank11 = new Sprite("rank_11"); e.Rank12 = new Sprite("rank_12");
            e.Rank13 = new Sprite("rank_13"); e.Rank14 = new Sprite("rank_14"); e.Rank15 = new Sprite("rank_15");
        });
        return soldier;
    }

    // An enemy prefab (tag Enemy) with its contact damage, collider and health bar.
    static GameObject Enemy(string name, float damage, float size)
    {
        var enemy = Prefab(name, "Enemy");
        Obj("HealthCanvas", enemy, 0, 2);
        enemy.Add<Enemy_Damage>(d => d.Damage = damage);
        enemy.Add<BoxCollider2D>(b => b.size = new Vector2(size, size));
        return enemy;
    }

    // Life plays its hit animation on the enemy's Animator.
    static Life EnemyLife(GameObject enemy, float life, GameObject death, GameObject coin)
    {
        enemy.Add<Animator>();
        return enemy.Add<Life>(l =>
        {
            l.life = life; l.HealthBar = Bar(enemy.transform.GetChild(0).gameObject, "HealthBar"); l.DeadAnimation = death; l.moneycoin = coin;
            l.min_Money = 10; l.max_Money = 20; l.min_Score = 10; l.max_Score = 20;
        });
    }

    /// <summary>
    /// With no parent the bullet is its own prefab; with a parent it is a child object, and its
    /// rotation is local, so the angle is relative to the parent.
    /// </summary>
    static GameObject Bullet(string name, GameObject hit, GameObject popup, GameObject parent = null, float angle = 0)
    {
        var bullet = parent == null ? Prefab(name, "BulletFriend") : Obj(name, parent, 0, 0, "BulletFriend");
        bullet.transform.localRotation = Quaternion.Euler(0, 0, angle);
        bullet.Add<BoxCollider2D>(b => b.size = new Vector2(0.5f, 0.5f));
        bullet.Add<BulletPlayer>(b => { b.Explosion = hit; b.DamageCanvas = popup; b.bulletSpeed = 30; });
        return bullet;
    }

    // A cartridge or magazine that the gun throws out.
    static GameObject Falling(string name)
    {
        // Each cartridge or magazine gets a rigidbody, which the BulletRotate setter creates and
        // stores.
        var thing = Prefab(name);
        thing.Add<BoxCollider2D>(b => b.size = new Vector2(0.2f, 0.2f));
        thing.Add<BulletRotate>(r => r.MyRigidbody = thing.Add<Rigidbody2D>());
        return thing;
    }

    /// <summary>
    /// Each wave lasts 60 seconds, shares the one timer and label, and starts inactive until the
    /// previous wave or the scene turns it on.
    /// </summary>
    static GameObject Wave(GameObject waves, string name, Timer timer, Text timerText, GameObject next)
    {
        var wave = Obj(name, waves);
        wave.Add<WaveControl>(w => { w.Wave_Name = name; w.WaveTime = 60; w.Timer_gameObject = timer; w.Timer_Text = timerText; w.NextWave = next; });
        wave.SetActive(false);
        return wave;
    }

    /// <summary>
    /// Every spawner is a child of its wave, so it runs only while that wave is active.
    /// </summary>
    static void AddSpawner(GameObject wave, GameObject enemy, float every) =>
        Obj("Spawner", wave).Add<Spawner>(s => { s.enemy = enemy; s.spawnTime = every; });

    /// <summary>
    /// Objects without a tag argument get "Untagged".
    /// </summary>
    static GameObject Prefab(string name, string tag = "Untagged")
    {
        var prefab = EngineHost.Prefab(name);
        prefab.tag = tag;
        return prefab;
    }

    // An effect prefab that vanishes after its time.
    static GameObject Fx(string name, float seconds, string tag = "Untagged")
    {
        var fx = Prefab(name, tag);
        fx.Add<Destroy>(d => d.DestroyTime = seconds);
        return fx;
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged")
    {
        // The position is set after parenting, so x and y are relative to the parent; z is always
        // 0.
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    static GameObject Hidden(GameObject parent, string name)
    {
        // The hidden marker sits 3 above its parent and stays inactive until a script shows it.
        var g = Obj(name, parent, 0, 3);
        g.SetActive(false);
        return g;
    }

    static Text Label(GameObject parent, string name) => Obj(name, parent).Add<Text>();

    /// <summary>
    /// Bars sit 2 above their parent, so several bars on one soldier overlap in position.
    /// </summary>
    static Slider Bar(GameObject parent, string name) => Obj(name, parent, 0, 2).Add<Slider>();

    /// <summary>
    /// Registering the same object twice replaces its earlier action, and the action captures the
    /// script itself.
    /// </summary>
    static void Button<T>(T script, Action<T> onClick) where T : MonoBehaviour => buttons[script.gameObject] = () => onClick(script);

    static T Add<T>(this GameObject g, Action<T> set = null) where T : Component, new()
    {
        // The setter runs right after AddComponent, before Add returns, so values and references
        // set in a lambda are in place for the next line.
        var c = g.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }
}
