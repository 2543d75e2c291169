// The main soldier moving, aiming, firing and throwing grenades; enemy life and rewards; scenery.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SoldierTests
{
    /// <summary>
    /// Direction from one point to another in degrees, from x and y only, in the range -180 to 180.
    /// For example, (0,0) to (0,1) gives 90.
    /// </summary>
    static float AngleTo(Vector3 from, Vector3 to) => Mathf.Atan2(to.y - from.y, to.x - from.x) * 180 / Mathf.PI;

    [Fact]
    public void ArrowsMoveTheSoldierBySpeedAFrameAndTheMenuSoldierOnItsBody()
    {
        Game.Start();
        var soldier = Game.Find("Player");
        Game.Do("hold right 1");
        // The soldier starts at x 0 and moves 12 units a second. One second right reaches 12, then
        // half a second left comes back to 6.
        Assert.Equal(12, soldier.transform.position.x, 2);
        // The sign of WalkActive follows the direction of travel: 0.2 going right and -0.2 going
        // left.
        Assert.Equal(0.2f, soldier.GetComponent<Animator>().GetFloat("WalkActive"));
        Game.Do("hold left 0.5");
        Assert.Equal(6, soldier.transform.position.x, 2);
        Assert.Equal(-0.2f, soldier.GetComponent<Animator>().GetFloat("WalkActive"));
        Game.Start("MainMenuScene");
        var menuSoldier = Game.Find("MenuSoldier");
        Game.Do("hold left 1");
        Assert.Equal(-5, menuSoldier.transform.position.x, 1);
        // A localScale.x of -1 mirrors the menu soldier to face left. A tenth of a second of right
        // input turns it back, so facing follows the latest input at once.
        Assert.Equal(-1, menuSoldier.transform.localScale.x);
        Assert.Equal(1, menuSoldier.GetComponent<Animator>().GetFloat("Speed"));
        Game.Do("hold right 0.1");
        Assert.Equal(1, menuSoldier.transform.localScale.x);
    }

    [Theory]
    [InlineData(1100, 500, 1)]
    [InlineData(200, 400, -1)]
    [InlineData(300, 100, -1)]
    public void TheSoldierFacesTheMouseAndItsArmAndFireHolePointAtIt(float x, float y, float facing)
    {
        Game.Start();
        Game.Do($"mouse {x} {y}", "wait 0.1");
        var mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        var arm = Game.Find("Arm").transform;
        var hole = Game.Find("FireHole").transform;
        Assert.Equal(facing, Game.Find("Player").transform.localScale.x);
        // LookleftActive is expected true exactly when the soldier faces right, whatever its name
        // suggests.
        Assert.Equal(facing > 0, Game.Get<FlipAiming>("Player").LookleftActive);
        // Three views of one aim. The fire hole lies on the line from the arm to the mouse,
        // CorrectRotate reports that same angle, and the z rotation holds it shifted into 0 to
        // 360, since eulerAngles are never negative (-30 reads as 330).
        Assert.Equal(AngleTo(arm.position, mouse), AngleTo(arm.position, hole.position), 1);
        Assert.Equal(AngleTo(arm.position, mouse), Game.Get<CorrectRotate>("FireHole").AngleDeg, 1);
        Assert.Equal((AngleTo(arm.position, mouse) + 360) % 360, hole.rotation.eulerAngles.z, 1);
    }

    [Fact]
    public void Fire1ShootsTheWeaponDamageEmptiesTheMagazineAndReloadsToTheStatsSize()
    {
        Game.Start();
        var stats = Game.Get<Soliders_BaseStats>("SoldierStats");
        // A magazine of 2 empties after two shots, so the refill can be told apart from the stats
        // size of 5.
        stats.DMG = 12;
        stats.Magazine_Size = 5;
        var gun = Game.Get<Shootbulletwithmouse>("Arm");
        gun.MagazineBullet = 2;
        Game.Do("mouse 1100 161", "wait 0.1", "hold Fire1 0.1");
        var bullet = Game.Find("Bullet");
        // The bullet's damage is taken from the stats DMG.
        Assert.Equal(12, bullet.GetComponent<BulletPlayer>().Damage);
        Assert.NotNull(Game.Find("GunSound"));
        Assert.NotNull(Game.Find("Cartridge"));
        Assert.Equal(1, gun.MagazineBullet);
        float x = bullet.transform.position.x;
        Game.Do("hold Fire1 0.2");
        Assert.True(bullet.transform.position.x > x);
        Assert.Equal(0, gun.MagazineBullet);
        Assert.NotNull(Game.Find("Reloading"));
        Assert.NotNull(Game.Find("Magazine"));
        // By the second shot the magazine is empty, the reload objects exist and the first gun
        // sound is gone.
        Assert.Null(Game.Find("GunSound"));
        // The reload ends between 1.9 and 2.1 seconds later and refills to Magazine_Size, not to
        // the earlier count of 2.
        Game.Do("wait 1.9");
        Assert.NotNull(Game.Find("Reloading"));
        Game.Do("wait 0.2");
        Assert.Null(Game.Find("Reloading"));
        Assert.Equal(5, gun.MagazineBullet);
    }

    [Fact]
    public void Fire2ThrowsAGrenadeOnlyOnceTheSkillTimeHasPassed()
    {
        Game.Start();
        // A press after about 5 seconds throws nothing, while one after about 10 throws a grenade.
        Game.Do("mouse 1100 400", "wait 5", "hold Fire2 0.1");
        Assert.Null(Game.Find("Grenade"));
        Game.Do("wait 5", "hold Fire2 0.1");
        var grenade = Game.Get<Bullet_GranadeSkill>("Grenade");
        Assert.Equal(11, grenade.Damage, 3);
        Assert.Equal(2, grenade.Impacts_before_destroy);
        // An immediate second press adds no grenade, so only one object carries the skill tag.
        Game.Do("hold Fire2 0.1");
        Assert.Single(GameObject.FindGameObjectsWithTag("Granade_Player1Skill"));
    }

    [Fact]
    public void BulletsTakeLifeUntilTheEnemyDiesAndPaysMoneyAndScore()
    {
        Game.Start();
        var walker = Game.Spawn("Walker", 12, -13.5f);
        Game.Do("mouse 1100 161", "wait 0.1");
        var life = walker.GetComponent<Life>();
        int money = Game.Get<GuiElements>("GUI_Elements").Money;
        Game.Do("hold Fire1 0.05");
        // Life starts at 50. The loop waits in 0.02 second steps until the first bullet lands, and
        // the next wait lets the bar and popup update.
        for (int i = 0; i < 60 && life.life == 50; i++) Game.Do("wait 0.02");
        Game.Do("wait 0.02");
        Assert.Equal(40, life.life);
        Assert.Equal(40, life.HealthBar.value);
        Assert.Equal("10.0", Game.Find("DamagePopup").GetComponentInChildren<Text>().text);
        // Keeps firing until the walker is destroyed. Unity makes a destroyed object compare equal
        // to null.
        for (int i = 0; i < 100 && walker != null; i++) Game.Do("hold Fire1 0.05");
        Assert.True(walker == null);
        Assert.Equal(money + life.MoneyEarned, Game.Get<GuiElements>("GUI_Elements").Money);
        Assert.Equal(life.ScoreEarned, Game.Get<Score_Store>("Star").scoring);
        Assert.Equal("$" + life.MoneyEarned, Game.Find("Coin").GetComponentInChildren<Text>().text);
        // The money reward is random and inclusive of both ends, so it falls between 10 and 19.
        Assert.InRange(life.MoneyEarned, 10, 19);
        var ghost = Game.Spawn("Ghost", -20, -13.8f);
        Game.Hit(ghost, Game.Get<Shootbulletwithmouse>("Arm").Bullet);
        Assert.Equal(15, ghost.GetComponent<Life>().life);
        // No engine error may be logged anywhere in the test.
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void BulletsReachAnEyeThatPatrolsAtItsLowestAboveTheSoldier()
    {
        Game.Start();
        var eye = Game.Spawn("Eye", 20, 18);
        var life = eye.GetComponent<Life>();
        // Screen pixels for Scene1's camera (centred on 0, 0, orthographic size 25, 720 pixels high),
        // a few units ahead of the eye, which moves left at 5 a second.
        for (int i = 0; i < 30 && life.life == 25; i++)
            Game.Do($"mouse {640 + (eye.transform.position.x - 5) * 14.4f} {360 + eye.transform.position.y * 14.4f}", "hold Fire1 0.05");
        // Bullets already in flight get up to 3 seconds to reach the eye.
        for (int i = 0; i < 60 && life.life == 25; i++) Game.Do("wait 0.05");
        Assert.True(life.life < 25);
    }

    [Fact]
    public void AGrenadeAndItsExplosionWaveHitEachEnemyAndTheGrenadeGoesAfterItsImpacts()
    {
        Game.Start();
        // A fire rate of 0 removes the grenade wait, so Fire2 works right after start.
        Game.Get<Shootbulletwithmouse>("Arm").fireRateSkill = 0;
        var first = Game.Spawn("Walker", 8, -12.8f).GetComponent<Life>();
        var second = Game.Spawn("Walker", 15, -12.8f).GetComponent<Life>();
        Game.Do("mouse 1100 176", "wait 0.1", "hold Fire2 0.05");
        Game.Do("wait 0.8");
        // Both walkers lose 22 of their 50 life, twice the grenade's 11 damage.
        Assert.Equal(28, first.life, 3);
        Assert.Equal(28, second.life, 3);
        Assert.Null(Game.Find("Grenade"));
    }

    [Fact]
    public void TheBonusFlyerTheBombAndTheRedOneDieByTheirOwnRules()
    {
        Game.Start();
        Game.Do("wait 0.1");
        var bullet = Game.Get<Shootbulletwithmouse>("Arm").Bullet;
        // One frame has passed, so Bullet is set; it deals 5 per hit.
        Assert.Equal(5, bullet.GetComponent<BulletPlayer>().Damage);
        var money = Game.Get<GuiElements>("GUI_Elements");
        var eagle = Game.Spawn("Eagle", -30, 11);
        // Four hits bring the eagle to 0 without removing it. Only a hit taken at 0 destroys it.
        for (int hit = 0; hit < 4; hit++) Game.Hit(eagle, bullet);
        Assert.Equal(0, eagle.GetComponent<EnemyLifeScript>().life);
        Game.Hit(eagle, bullet);
        Assert.True(eagle == null);
        var bomb = Game.Spawn("Bomb", -20, 30);
        for (int hit = 0; hit < 3; hit++) Game.Hit(bomb, bullet);
        Assert.True(bomb != null);
        Game.Hit(bomb, bullet);
        Assert.True(bomb == null);
        // The money stands at 300 after the bomb dies, and the red one's death then raises it to
        // 400.
        Assert.Equal(300, money.Money);
        Assert.NotNull(Game.Find("BigExplosion"));
        var red = Game.Spawn("RedOne", 20, 30);
        // Eight hits of 5 empty the red one's 40 life, and a ninth hit destroys it.
        for (int hit = 0; hit < 8; hit++) Game.Hit(red, bullet);
        Assert.Equal(0, red.GetComponent<The_DarkRed_Life>().life);
        Game.Hit(red, bullet);
        Assert.True(red == null);
        Assert.Equal(400, money.Money);
    }

    [Fact]
    public void BackgroundsScrollAndLoopPopupsDriftAndTimedObjectsVanish()
    {
        Game.Start();
        var clouds = Game.Find("Clouds").transform;
        // Placed just short of 45, the clouds have looped to about -47 half a second later, at the
        // same height.
        clouds.position = new Vector3(44.99f, 15, 1);
        Game.Do("wait 0.5");
        Assert.Equal(-47, clouds.position.x, 0);
        Assert.Equal(15, clouds.position.y);
        // The background texture offset grows with elapsed time, 0.05 per second.
        Assert.Equal(Time.time * 0.05f, Game.Get<Renderer>("Background").material.mainTextureOffset.x, 3);
        var coin = Object.Instantiate(Game.Spawn("Walker", 30, -13.5f).GetComponent<Life>().moneycoin);
        float y = coin.transform.position.y;
        Game.Do("wait 1");
        // The coin rises 0.03 a frame, so sixty frames lift it 1.8. It is gone by 1.6 seconds.
        Assert.Equal(y + 60 * 0.03f, coin.transform.position.y, 1);
        Game.Do("wait 0.6");
        Assert.True(coin == null);
        Game.Start("MainMenuScene");
        Game.Do("wait 2");
        // The menu camera drifts right and sits near x 2 after two seconds.
        Assert.Equal(2, Game.Find("Main Camera").transform.position.x, 1);
    }
}
