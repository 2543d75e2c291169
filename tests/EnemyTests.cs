// Enemies spawning, moving and attacking.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests
{
    // A long life for the main soldier, so that it outlives the enemies that a test waits for.
    static void StartHardy()
    {
        Game.Start();
        Game.Do("wait 0.1");
        Game.Get<PlayerIA_Life>("Player").life = 1e6f;
    }

    [Fact]
    public void EachSpawnerBringsItsEnemyOnItsOwnTimingAndPlace()
    {
        StartHardy();
        // The first walker comes 2 s into play: there is none at 1.9 s and one at 2.0 s.
        Game.Do("wait 1.8");
        Assert.Empty(Game.All("Walker"));
        Game.Do("wait 0.2");
        var walker = Game.All("Walker").Single().transform.position;
        Assert.Equal(-13.5f, walker.y, 1);
        // It stands on the ground at y -13.5, either near x 34 on the right or near x -38 on the
        // left.
        Assert.True(walker.x > 33.7f && walker.x <= 34 || walker.x > -38.5f && walker.x < -37.2f);
        // Turning the next wave on starts its spawners. An eagle comes at x -44 after about 5 s, a
        // ghost at y 28 three seconds later, and a bomb at y 42 about two seconds after that.
        Game.Get<WaveControl>("WAVE 1").NextWave.SetActive(true);
        Game.Do("wait 5");
        Assert.Empty(Game.All("Eagle"));
        Game.Do("wait 0.1");
        Assert.Equal(-44, Game.All("Eagle").Single().transform.position.x, 0);
        Game.Do("wait 3");
        Assert.Equal(28, Game.All("Ghost").Single().transform.position.y, 0);
        Game.Do("wait 1.85");
        Assert.Empty(Game.All("Bomb"));
        Game.Do("wait 0.1");
        Assert.Equal(42, Game.All("Bomb").Single().transform.position.y, 0);
        // The CrystalEnemy's second child holds its crystals: one after 1.1 s and seven after 6.1
        // s.
        var crystals = Game.Spawn("CrystalEnemy", 30, 30).transform.GetChild(1);
        Game.Do("wait 1.1");
        Assert.Equal(1, crystals.childCount);
        Game.Do("wait 5");
        Assert.Equal(7, crystals.childCount);
    }

    [Fact]
    public void ChasersFollowTheirSoldierFaceItTakeAnotherWhenItDiesAndWaitWhenNoneIsLeft()
    {
        StartHardy();
        var walker = Game.Spawn("Walker", 20, -13.5f);
        var ghost = Game.Spawn("Ghost", -20, -13.8f);
        var red = Game.Spawn("RedOne", 20, -13.8f);
        Game.Spawn("Eye", 0, 28);
        Game.Spawn("CrystalEnemy", -20, 25);
        Game.Do("wait 1");
        // In one second the walker goes from 20 to 17 and the red one from 20 to 16, both with
        // scale 1. The ghost comes from -20 to -16 with its scale at -0.6.
        Assert.Equal(17, walker.transform.position.x, 1);
        Assert.Equal(1, walker.transform.localScale.x);
        Assert.Equal(-16, ghost.transform.position.x, 1);
        Assert.Equal(-0.6f, ghost.transform.localScale.x);
        Assert.Equal(16, red.transform.position.x, 1);
        Assert.Equal(1, red.transform.localScale.x);
        Game.Get<GuiElements>("GUI_Elements").Money = 1000;
        Game.Do("key space", "wait 0.1", "click BuySoldier", "key space");
        var bought = GameObject.FindGameObjectsWithTag("Player").Single(p => p.name == "Soldier");
        // On one life point, the main soldier dies from the red one's hit, and the red one then
        // targets the bought soldier; the walker closes in on it too.
        Game.Get<PlayerIA_Life>("Player").life = 1;
        Game.Hit(Game.Find("Player"), red);
        Game.Do("wait 0.1");
        Assert.Null(Game.Find("Player"));
        Assert.Equal(bought, red.GetComponent<The_DarkRed_Movement>().PlayerSelected);
        float walkerDistance = Mathf.Abs(walker.transform.position.x - bought.transform.position.x);
        Game.Do("wait 0.5");
        Assert.True(Mathf.Abs(walker.transform.position.x - bought.transform.position.x) < walkerDistance);
        // With no soldier left, no Update method may log an error.
        Object.Destroy(bought);
        Game.Do("wait 0.5");
        Assert.DoesNotContain(EngineHost.Errors, e => e.StackTrace.Contains(".Update()"));
    }

    [Fact]
    public void AMg3SkillHitHalvesTheSpeedOfTheWalkerAndTheCrystalEnemy()
    {
        StartHardy();
        Game.Do("key space");
        // The skill bullet is read from the soldier prefab that the buy panel offers. Space opens
        // the panel for this and closes it again.
        var skillBullet = Game.Get<BuyPlayerSoldier1>("BuySoldier").SoldierToBuy.GetComponentInChildren<PlayerIA_ShootArms>().Skill_Bullet;
        Game.Do("key space");
        var walker = Game.Spawn("Walker", 20, -13.5f);
        var crystalEnemy = Game.Spawn("CrystalEnemy", -20, 25);
        Game.Hit(walker, skillBullet);
        Game.Hit(crystalEnemy, skillBullet);
        // One hit halves the walker's speed from 3 to 1.5. The crystal enemy halves on each hit,
        // to 1.5 and then 0.75.
        Assert.Equal(1.5f, walker.GetComponent<TheDarkMovement>().movementSpeed);
        Assert.Equal(1.5f, crystalEnemy.GetComponent<Crystal_Enemy_Movement>().movementSpeed);
        Game.Hit(crystalEnemy, skillBullet);
        Assert.Equal(0.75f, crystalEnemy.GetComponent<Crystal_Enemy_Movement>().movementSpeed);
    }

    [Fact]
    public void TheCrystalEnemyHoversTheEyePatrolsAndSinksAndTheBonusFlyerCrosses()
    {
        StartHardy();
        var crystalEnemy = Game.Spawn("CrystalEnemy", 20, 30).GetComponent<Crystal_Enemy_Movement>();
        var eye = Game.Spawn("Eye", 0, 28);
        var eagle = Game.Spawn("Eagle", -44, 11);
        Game.Do("wait 1");
        // After one second the crystal enemy has found no soldier. The eye has moved from (0, 28)
        // to (-5, 27), and the eagle from x -44 to -41.
        Assert.False(crystalEnemy.playerdetected);
        Assert.Equal(-5, eye.transform.position.x, 1);
        Assert.Equal(27, eye.transform.position.y, 1);
        Assert.Equal(-41, eagle.transform.position.x, 1);
        var soldier = Game.Find("Player").transform.position;
        // AngleDeg is the direction from the eye to the soldier, Atan2 in degrees, checked to
        // whole degrees.
        Assert.Equal(Mathf.Atan2(soldier.y - 27, soldier.x + 5) * 180 / Mathf.PI, eye.GetComponent<TheEye>().AngleDeg, 0);
        Game.Do("wait 15");
        // Fifteen seconds later the crystal enemy has found the soldier and hovers at x 0, y 15 to
        // 22. The eye is at (20, 18), and five seconds later it is back at x -5.
        Assert.True(crystalEnemy.playerdetected);
        Assert.Equal(0, crystalEnemy.transform.position.x, 0);
        Assert.InRange(crystalEnemy.transform.position.y, 15, 22);
        Assert.Equal(20, eye.transform.position.x, 1);
        Assert.Equal(18, eye.transform.position.y, 0);
        Game.Do("wait 5");
        Assert.Equal(-5, eye.transform.position.x, 1);
    }

    [Fact]
    public void TheWalkerStopsShowsItsSymbolAttacksAndWalksOnAndRushesOnceAtLowLife()
    {
        StartHardy();
        var walker = Game.Spawn("Walker", 25, -13.5f);
        var mover = walker.GetComponent<TheDarkMovement>();
        // At 4.05 s the walker has stopped and shows one attack symbol. A second later the ground
        // attack follows with a light camera shake, and after one more second it walks on at 3.
        Game.Do("wait 4.05");
        Assert.Equal(0, mover.movementSpeed);
        Assert.Single(Game.All("AttackSymbol"));
        Assert.Empty(Game.All("GroundAttack"));
        Game.Do("wait 1");
        Assert.Single(Game.All("GroundAttack"));
        Assert.Equal(0, mover.movementSpeed);
        Assert.True(Game.Find("Main Camera").GetComponent<Animator>().GetBool("ShakeONEasy"));
        Game.Do("wait 1");
        Assert.Equal(3, mover.movementSpeed);
        // At life 30 it rushes at speed 6 and the animator gets 30 as RamLife. The speed does not
        // drop back within half a second.
        walker.GetComponent<Life>().life = 30;
        Game.Do("wait 0.1");
        Assert.Equal(6, mover.movementSpeed);
        Assert.Equal(30, walker.GetComponent<Animator>().GetFloat("RamLife"));
        Game.Do("wait 0.5");
        Assert.Equal(6, mover.movementSpeed);
    }

    [Fact]
    public void TheEyeFiresItsMagazineThenReloadsAndEnemyBulletsHitSoldiersAndTheGround()
    {
        StartHardy();
        var eye = Game.Spawn("Eye", 0, 20);
        // The eye fires two bullets in its first half second. By 2.5 s its magazine is empty and
        // its bullets are gone.
        Game.Do("wait 0.5");
        Assert.Equal(2, Game.All("EnemyBullet").Length);
        Game.Do("wait 2");
        Assert.Equal(0, eye.GetComponent<EnemyShoot>().MagazineBullet);
        Assert.Empty(Game.All("EnemyBullet"));
        Game.Do("wait 1");
        Assert.Equal(2, Game.All("EnemyBullet").Length + 2 - (int)eye.GetComponent<EnemyShoot>().MagazineBullet);
        var bullet = eye.GetComponent<EnemyShoot>().Bullet;
        Object.Destroy(eye);
        Game.Do("wait 3");
        Assert.Empty(Game.All("EnemyBullet"));
        var soldier = Game.Get<PlayerIA_Life>("Player");
        soldier.life = 50;
        // A copy of the eye's bullet 3.75 units left of the soldier reaches it within 0.05 s. It
        // takes 5 life (50 to 45), shows a 5.0 popup and is removed.
        Object.Instantiate(bullet, soldier.transform.position - new Vector3(3.75f, 0, 0), Quaternion.identity);
        Game.Do("wait 0.05");
        Assert.Equal(45, soldier.life);
        Assert.Equal("5.0", Game.Find("NumberPopup").GetComponentInChildren<Text>().text);
        Assert.Empty(Game.All("EnemyBullet"));
        // A bullet on the ground is removed as well and leaves a DeathExplosion.
        Game.Hit(Game.Find("Ground"), bullet);
        Assert.Empty(Game.All("EnemyBullet"));
        Assert.NotNull(Game.Find("DeathExplosion"));
    }

    [Fact]
    public void CrystalsFallOnceTheCrystalEnemyIsOverASoldier()
    {
        StartHardy();
        var crystalEnemy = Game.Spawn("CrystalEnemy", 30, 30);
        var crystals = crystalEnemy.transform.GetChild(1);
        Game.Do("wait 3");
        // Crystals gather under the searching enemy, each with its BulletEnemy disabled.
        Assert.True(crystals.childCount > 2);
        Assert.All(Enumerable.Range(0, crystals.childCount), i => Assert.False(crystals.GetChild(i).GetComponent<BulletEnemy>().enabled));
        Game.Do("wait 12");
        Assert.True(crystalEnemy.GetComponent<Crystal_Enemy_Movement>().playerdetected);
        // 0.2 s after the enemy finds the soldier, at least one crystal is more than 4 units below
        // it.
        Game.Do("wait 0.2");
        Assert.Contains(Game.All("Crystal"), c => c.transform.position.y < crystalEnemy.transform.position.y - 4);
    }

    [Fact]
    public void TheGhostVanishesForFourSecondsAndComesBack()
    {
        StartHardy();
        var ghost = Game.Spawn("Ghost", -30, 25);
        // 4.3 s after it is placed, the ghost's collider, renderer and canvas are off. At 8.1 s it
        // is still hidden, and at 8.4 s all three are back.
        Game.Do("wait 4.3");
        Assert.False(ghost.GetComponent<Collider2D>().enabled);
        Assert.False(ghost.GetComponent<Renderer>().enabled);
        Assert.False(ghost.GetComponentInChildren<Canvas>().enabled);
        Game.Do("wait 3.8");
        Assert.False(ghost.GetComponent<Renderer>().enabled);
        Game.Do("wait 0.3");
        Assert.True(ghost.GetComponent<Collider2D>().enabled);
        Assert.True(ghost.GetComponent<Renderer>().enabled);
        Assert.True(ghost.GetComponentInChildren<Canvas>().enabled);
    }

    [Fact]
    public void TheBombCountsDownWithABlinkingSignAndExplodesShakingTheCamera()
    {
        StartHardy();
        var bomb = Game.Spawn("Bomb", -30, 42);
        var shake = Game.Find("Main Camera").GetComponent<Animator>();
        Game.Do("wait 0.05");
        var sign = Game.Get<SpriteRenderer>("WarningSign");
        // The bomb counts down from 5, a step per second, while the sign blinks: on at 0.05 s, off
        // at 0.4 s and on again at 0.7 s.
        Assert.Equal("5", bomb.GetComponentInChildren<Text>().text);
        Assert.True(sign.enabled);
        Game.Do("wait 0.35");
        Assert.False(sign.enabled);
        Game.Do("wait 0.3");
        Assert.True(sign.enabled);
        Game.Do("wait 1");
        Assert.Equal("4", bomb.GetComponentInChildren<Text>().text);
        // At 4.9 s the bomb is still there and ShakeON is unset. By 5.1 s it has exploded into a
        // BigExplosion with ShakeON set, and 0.55 s later the flag is cleared.
        Game.Do("wait 3.2");
        Assert.True(bomb != null);
        Assert.False(shake.GetBool("ShakeON"));
        Game.Do("wait 0.2");
        Assert.True(bomb == null);
        Assert.NotNull(Game.Find("BigExplosion"));
        Assert.True(shake.GetBool("ShakeON"));
        Game.Do("wait 0.55");
        Assert.False(shake.GetBool("ShakeON"));
    }

    [Fact]
    public void ContactWithASoldierShowsTheAttackEffectWithItsDamageNumber()
    {
        StartHardy();
        Game.Spawn("Ghost", 0, -13.8f);
        Game.Do("wait 0.05");
        Assert.NotNull(Game.Find("AttackFx"));
        Assert.Equal(2, Game.All("NumberPopup").Length);
    }
}
