// Buying soldiers, their aiming, firing, walking, life and experience; upgrades and read-outs.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArmyTests
{
    static GuiElements Money => Game.Get<GuiElements>("GUI_Elements");

    // Buys a soldier with the buy panel's button and closes the panel.
    static GameObject Buy(int money = 1000)
    {
        Money.Money = money;
        Game.Do("key space", "wait 0.05", "click BuySoldier", "key space");
        return Game.All("Soldier").Last();
    }

    [Fact]
    public void TheSoldierButtonSellsAtBasePriceTimesTheCountSquaredUpToFiveSoldiers()
    {
        Game.Start();
        Game.Get<PlayerIA_Life>("Player").life = 1e6f;
        Money.Money = 500;
        Game.Do("key space", "wait 0.05");
        // The price is the base price of 100 times the squared count that the text shows, so a
        // count of 1 gives $100.
        Assert.Equal("$100", Game.Get<BuyPlayerSoldier1>("BuySoldier").pricetext.text);
        Assert.Equal("SOLDIERS 1/5", Game.Get<Text>("SoldierCountText").text);
        Game.Do("click BuySoldier", "wait 0.05");
        Assert.Equal(400, Money.Money);
        var soldier = Game.All("Soldier").Single();
        Assert.Equal(-13.8f, soldier.transform.position.y);
        Assert.Equal(soldier.transform.position, Game.All("Smoke").Single().transform.position);
        Assert.Equal("SOLDIERS 2/5", Game.Get<Text>("SoldierCountText").text);
        // After one purchase the count is 2, so the price is 100 × 2² = $400.
        Assert.Equal("$400", Game.Get<BuyPlayerSoldier1>("BuySoldier").pricetext.text);
        // With 400 left, the first click buys at $400. The second click would cost $900 and is
        // refused, so only two bought soldiers exist.
        Game.Do("click BuySoldier", "wait 0.05", "click BuySoldier", "wait 0.05");
        Assert.Equal(0, Money.Money);
        Assert.Equal(2, Game.All("Soldier").Length);
        Money.Money = 10000;
        // At counts 3 and 4 the clicks cost 900 and 1600. The third click finds 5/5 and buys
        // nothing, so the money drops by 2500.
        Game.Do("click BuySoldier", "wait 0.05", "click BuySoldier", "wait 0.05", "click BuySoldier", "wait 0.05");
        Assert.Equal("SOLDIERS 5/5", Game.Get<Text>("SoldierCountText").text);
        Assert.Equal(10000 - 900 - 1600, Money.Money);
    }

    [Fact]
    public void ABoughtSoldierShootsTheNearestEnemyAndPaysForEachReload()
    {
        Game.Start();
        Game.Get<PlayerIA_Life>("Player").life = 1e6f;
        Object.Destroy(Game.Find("WAVE 1"));
        var soldier = Buy();
        soldier.GetComponent<PlayerIA_Life>().life = 1e6f;
        Game.Do("wait 1.2");
        var x = soldier.transform.position.x;
        // Two walkers stand on the soldier's left, 8 and 16 units away. Both are held in place and
        // given huge lives so that neither dies as a target.
        var near = Game.Spawn("Walker", x - 8, -13.5f);
        var far = Game.Spawn("Walker", x - 16, -13.5f);
        near.GetComponent<Life>().life = far.GetComponent<Life>().life = 1e6f;
        near.GetComponent<TheDarkMovement>().movementSpeed = far.GetComponent<TheDarkMovement>().movementSpeed = 0;
        Game.Do("wait 0.3");
        var shooter = soldier.GetComponentInChildren<PlayerIA_ShootArms>();
        Assert.Equal(near, soldier.GetComponentInChildren<PlayerIA_LookAt>().EnemyTarget);
        // The soldier's x scale is flipped to -1, toward the enemies on its left.
        Assert.Equal(-1, soldier.transform.localScale.x);
        var pellet = Game.All("Pellet").First();
        Assert.Null(pellet.transform.parent);
        Assert.Equal(10, pellet.GetComponent<BulletPlayer>().Damage);
        // With one round left and 900 money, the next shot empties the magazine and the reload
        // takes 20. That leaves 880 and a $20 popup.
        shooter.MagazineBullet = 1;
        Money.Money = 900;
        Game.Do("wait 0.3");
        Assert.Equal(880, Money.Money);
        Assert.Equal("$20", Game.Find("ReloadCostPopup").GetComponentInChildren<Text>().text);
        Assert.Equal(0, shooter.MagazineBullet);
        Game.Do("wait 2");
        Assert.InRange(shooter.MagazineBullet, 15, 20);
        shooter.MagazineBullet = 1;
        // With 19 money, one short of the $20 reload, the empty magazine stays empty and no money
        // is taken, even over four seconds.
        Money.Money = 19;
        Game.Do("wait 4");
        Assert.Equal((0, 19), (shooter.MagazineBullet, Money.Money));
        var volley = Game.All("SkillBullet");
        // The skill volley is awaited frame by frame, for at most 180 frames. It arrives only
        // after more than 10 seconds of play.
        for (int frame = 0; frame < 180 && volley.Length == 0; frame++)
        {
            EngineHost.Frame();
            volley = Game.All("SkillBullet");
        }
        // Skill damage is weapon damage times the skill multiplier, 10 × 1.1 = 11, checked to
        // three decimals; the skill pellets 0.02 s later carry the same 11.
        Assert.Equal(11, volley.Single().GetComponent<BulletMG2_Skill>().Damage, 3);
        Assert.True(Time.time > 10);
        Game.Do("wait 0.02");
        Assert.All(Game.All("SkillPellet"), p => Assert.Equal(11, p.GetComponent<BulletPlayer>().Damage, 3));
        Assert.NotEmpty(Game.All("SkillPellet"));
    }

    [Fact]
    public void QAndEWalkTheBoughtSoldiersButNotTheMainOne()
    {
        Game.Start();
        var soldier = Buy();
        float x = soldier.transform.position.x, mainX = Game.Find("Player").transform.position.x;
        // Holding q for a second walks the bought soldier 5 to 9 units left. WalkActive reads 4
        // while walking and 0 a short wait after release, and the main soldier, named Player,
        // stays put.
        Game.Do("hold q 1");
        Assert.InRange(x - soldier.transform.position.x, 5, 9);
        Assert.Equal(4, soldier.GetComponent<Animator>().GetFloat("WalkActive"));
        Game.Do("wait 0.05");
        Assert.Equal(0, soldier.GetComponent<Animator>().GetFloat("WalkActive"));
        x = soldier.transform.position.x;
        Game.Do("hold e 1");
        Assert.InRange(soldier.transform.position.x - x, 5, 9);
        Assert.Equal(mainX, Game.Find("Player").transform.position.x);
    }

    [Fact]
    public void SoldierLifeTakesEnemyDamageFollowsTheStatsRecoversAndEndsInDeath()
    {
        Game.Start();
        Object.Destroy(Game.Find("WAVE 1"));
        var life = Game.Get<PlayerIA_Life>("Player");
        Game.Do("wait 0.1");
        // A ghost placed on the main soldier and removed after 0.05 s lowers its life by exactly
        // 8, from 100 to 92.
        var ghost = Game.Spawn("Ghost", 0, -13.8f);
        Game.Do("wait 0.05");
        Object.Destroy(ghost);
        Assert.Equal(92, life.life);
        Assert.Contains(Game.All("NumberPopup"), p => p.GetComponentInChildren<Text>().text == "8.0");
        // A base HP of 150 with a level-up increase of 10 reaches the main soldier's maximum life
        // and health bar within a second, both at 165.
        Game.Get<Soliders_BaseStats>("SoldierStats").HP = 150;
        life.lvlup_HP_increase = 10;
        Game.Do("wait 1");
        Assert.Equal(165, life.Max_Life);
        Assert.Equal(165, life.HealthBar.maxValue);
        // Fifteen seconds after the hit, the life has recovered from 92 to 102.
        Game.Do("wait 14");
        Assert.Equal(102, life.life);
        var soldier = Buy();
        // With life 8, the ghost's 8 damage kills the bought soldier. It is destroyed and the
        // SoldierLost message shows, but the game is not over.
        soldier.GetComponent<PlayerIA_Life>().life = 8;
        Game.Hit(soldier, Game.Spawn("Ghost", 40, 40));
        Game.Do("wait 0.05");
        Assert.True(soldier == null);
        Assert.NotNull(Game.Find("SoldierLost"));
        Assert.Null(Game.Find("GameOver"));
    }

    [Fact]
    public void ExperienceFillsAtTheLevelsRateAndAFullBarLevelsUpWithABonus()
    {
        Game.Start();
        var experience = Game.Get<PlayerIA_Experience>("Player");
        // At level 1 the bar fills by about 2 in a second.
        Game.Do("wait 1");
        Assert.Equal(2, experience.Experience, 1);
        // A value of 100 is a full bar. Within a second the level goes to 2 and the bar reads
        // about 1.6. The rank sprite also changes, and the two level-up increases sum to 5.
        experience.Experience = 100;
        Game.Do("wait 1");
        Assert.Equal(2, experience.ExperienceLevel);
        Assert.Equal(1.6f, experience.Experience, 1);
        Assert.Equal("rank_2", Game.Get<SpriteRenderer>("Player").sprite.name);
        Assert.Equal(5, experience.LifeClass.lvlup_HP_increase + experience.DamageClass.lvlup_dmg_increase);
        Assert.NotNull(Game.Find("BonusText"));
    }

    [Theory]
    [InlineData("DamageUp", "DMG", 100, 11.0, 12.1, 13.31)]
    [InlineData("DamageUp2", "DMG", 300, 12.0)]
    [InlineData("HpRegen", "HP_Recovery", 100, 15.0, 20.0, 25.0)]
    [InlineData("MagazineUp", "Magazine_Size", 100, 25.0, 30.0, 35.0)]
    [InlineData("MagazineUp2", "Magazine_Size", 300, 30.0)]
    [InlineData("MaxLifeUp", "HP", 100, 110.0, 121.0, 133.1)]
    [InlineData("MaxLifeUp2", "HP", 300, 150.0)]
    [InlineData("SoldierPriceDown", "basePrice", 100, 90.0, 80.0, 70.0)]
    [InlineData("ReloadCostDown", "reload_cost", 100, 15.0, 10.0, 5.0)]
    [InlineData("ReloadTimeDown", "Reload_Time", 200, 1.5)]
    [InlineData("SkillDamageUp", "skill_DMG_multiplier", 150, 1.2, 1.3, 1.4)]
    [InlineData("SkillImpactUp", "skill_Impacts_allowed", 150, 3.0, 4.0, 5.0)]
    [InlineData("SkillTimeDown", "skill_Reload_Time", 200, 8.0)]
    public void EachUpgradeRaisesItsStatTierByTierForItsCost(string button, string stat, int cost, params double[] tiers)
    {
        Game.Start();
        Game.Do("key space", "wait 0.05");
        // basePrice is a field of the buy button, and every other stat is a field of the soldier
        // stats object. Both are read by reflection on the field named in the data.
        object owner = stat == "basePrice" ? Game.Get<BuyPlayerSoldier1>("BuySoldier") : Game.Get<Soliders_BaseStats>("SoldierStats");
        double Stat() => System.Convert.ToDouble(owner.GetType().GetField(stat).GetValue(owner));
        double start = Stat();
        // One short of the cost, a click must change neither the stat nor the money.
        Money.Money = cost - 1;
        Game.Do($"click {button}");
        Assert.Equal((start, cost - 1), (Stat(), Money.Money));
        Money.Money = 1000;
        // Each click buys the next tier. For example, DamageUp takes 10 to 11, 12.1 and 13.31
        // (×1.1 each) for 100 apiece, leaving 700 of 1000.
        foreach (double tier in tiers)
        {
            Game.Do($"click {button}");
            Assert.Equal(tier, Stat(), 3);
        }
        Assert.Equal(1000 - cost * tiers.Length, Money.Money);
        Assert.NotNull(Game.Get<Image>(button).sprite);
        // Past the last tier the button does nothing: the stat keeps its last value and no money
        // is spent.
        Game.Do($"click {button}");
        Assert.Equal(tiers.Last(), Stat(), 3);
        Assert.Equal(1000 - cost * tiers.Length, Money.Money);
    }

    [Fact]
    public void SoldiersPickTheNewStatsUpWithinASecond()
    {
        Game.Start();
        var soldier = Buy(2000);
        // A second after the panel closes, the main soldier's arm and the bought soldier's arms
        // both carry the upgrades. That is damage 11, magazine 25 and skill time 8, and the bought
        // one also has a reload cost of 15.
        Game.Do("key space", "wait 0.05", "click DamageUp", "click MagazineUp", "click ReloadCostDown", "click SkillTimeDown", "key space", "wait 1");
        var gun = Game.Get<Shootbulletwithmouse>("Arm");
        var arms = soldier.GetComponentInChildren<PlayerIA_ShootArms>();
        Assert.Equal((11f, 25, 8f), (gun.WeaponDamage, gun.MagazineSize, gun.fireRateSkill));
        Assert.Equal((11f, 25, 15, 8f), (arms.WeaponDamage, arms.MagazineSize, arms.ReloadCostMoney, arms.Skill_ReloadTime));
        Game.Do("mouse 1100 161", "hold Fire1 0.05");
        Assert.Equal(11, Game.Get<BulletPlayer>("Bullet").Damage);
    }

    [Fact]
    public void ReadoutsShowTheMoneyScoreAndStatsAsTheyChange()
    {
        Game.Start();
        Game.Get<Score_Store>("Star").scoring = 7;
        // Both upgrades go through, and the money then reads $ 0 on the screen and on the panel.
        Game.Do("key space", "wait 0.05", "click DamageUp", "click HpRegen", "wait 0.05");
        Assert.Equal("$ 0", Game.Get<Text>("MoneyText").text);
        Assert.Equal("$ 0", Game.Get<Text>("PanelMoney").text);
        Assert.Equal("7", Game.Get<Text>("ScoreText").text);
        string Readout(string name) => Game.Find(name).GetComponentInChildren<Text>().text;
        Assert.Equal("HP: 100", Readout("HpStat"));
        Assert.Equal("DMG: 11", Readout("DamageStat"));
        Assert.Equal(11, Game.Get<Slider>("DamageStat").value);
        Assert.Equal("MAGAZINE SIZE: 20", Readout("MagazineStat"));
        Assert.Equal("RELOAD TIME: 2s", Readout("ReloadTimeStat"));
        Assert.Equal("SKILL TIME: 10s", Readout("SkillTimeStat"));
        // The skill damage readout is weapon damage times the multiplier: 11 × 1.1 = 12.1.
        Assert.Equal("SKILL DMG: 12.1", Readout("SkillDamageStat"));
        Assert.Equal("15m", Readout("HpRegenStat"));
        Assert.Equal("$20", Readout("ReloadCostStat"));
    }
}
