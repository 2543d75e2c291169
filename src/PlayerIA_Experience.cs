/*
 * Levels up a unit from experience shown on a slider capped at 100. Update refreshes the bar. At
 * 100 or more it resets experience, raises the level, spawns effect and text objects at three
 * anchor points, and grants a random bonus to health or damage. ChangeRank then sets the rank
 * sprite for the level and adds passive experience at a rate that falls as the level rises.
 */
using UnityEngine;

public class PlayerIA_Experience : MonoBehaviour {

    public int ExperienceLevel = 1;
    public float Experience;
    public UnityEngine.UI.Slider ExperienceBar;
    public SpriteRenderer Rank;
    public GameObject LevelUpFxPlace1;
    public GameObject LevelUpFxPlace2;
    public GameObject LevelUpFxPlace3;
    public GameObject LevelUpFx;
    public GameObject LevelUpText;
    public GameObject MaxLife_IncreaseText;
    public GameObject Damage_IncreaseText;
    public PlayerIA_Life LifeClass;
    public Shootbulletwithmouse DamageClass;
    public PlayerIA_ShootArms IA_DamageClass;
    public Sprite Rank1;
    public Sprite Rank2;
    public Sprite Rank3;
    public Sprite Rank4;
    public Sprite Rank5;
    public Sprite Rank6;
    public Sprite Rank7;
    public Sprite Rank8;
    public Sprite Rank9;
    public Sprite Rank10;
    public Sprite Rank11;
    public Sprite Rank12;
    public Sprite Rank13;
    public Sprite Rank14;
    public Sprite Rank15;
    public int attribute_selection;
	// Use this for initialization
	void Start () {
        ExperienceBar.maxValue = 100;
        ExperienceBar.value = Experience;
        // Replaces any Rank assigned in the inspector with this object's own SpriteRenderer.
        Rank = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
        ExperienceBar.value = Experience;
        // Experience above 100 is discarded by the reset to 0. Because this runs before
        // ChangeRank, crossing 100 is handled on the next frame.
        if (Experience >= 100)
        {
            Experience = 0;
            ExperienceLevel = ExperienceLevel + 1;
            var fx = (GameObject)Instantiate(LevelUpFx, LevelUpFxPlace1.transform.position, LevelUpFx.transform.rotation);
            // Parenting makes the effect follow the anchor instead of staying where it was
            // spawned.
            fx.transform.parent = LevelUpFxPlace1.transform;
            var fx1 = (GameObject)Instantiate(LevelUpText, LevelUpFxPlace2.transform.position, LevelUpText.transform.rotation);
            fx1.transform.parent = LevelUpFxPlace2.transform;
            // Integer Range excludes the max, so this yields only 1 or 2, each about half the
            // time.
            attribute_selection = Random.Range(1, 3);
            if (attribute_selection == 1)
            {
                // Bonuses accumulate: three health picks add 15 in total.
                LifeClass.lvlup_HP_increase = LifeClass.lvlup_HP_increase + 5;
                var fx_1 = (GameObject)Instantiate(MaxLife_IncreaseText, LevelUpFxPlace3.transform.position, MaxLife_IncreaseText.transform.rotation);
                fx_1.transform.parent = LevelUpFxPlace3.transform;
            }
            if (attribute_selection == 2)
            {
                // The bonus goes to DamageClass when it is assigned, otherwise to IA_DamageClass,
                // so one of the two must be set.
                if (DamageClass != null)
                {
                    DamageClass.lvlup_dmg_increase = DamageClass.lvlup_dmg_increase + 5;
                    var fx_2 = (GameObject)Instantiate(Damage_IncreaseText, LevelUpFxPlace3.transform.position, MaxLife_IncreaseText.transform.rotation);
                    fx_2.transform.parent = LevelUpFxPlace3.transform;
                }
                else
                {
                    IA_DamageClass.lvlup_dmg_increase = IA_DamageClass.lvlup_dmg_increase + 5;
                    var fx_3 = (GameObject)Instantiate(Damage_IncreaseText, LevelUpFxPlace3.transform.position, MaxLife_IncreaseText.transform.rotation);
                    fx_3.transform.parent = LevelUpFxPlace3.transform;
                }
            }
        }
        // Runs every frame, so passive gain scales with Time.deltaTime and pauses when timeScale
        // is 0.
        ChangeRank();
	}

    /// <summary>
    /// Sets the sprite and passive experience gain for levels 1 to 15. From level 16 on no branch
    /// matches, so the sprite stays and passive gain stops.
    /// </summary>
    void ChangeRank()
    {
        if (ExperienceLevel == 1)
        {
            Rank.sprite = Rank1;
            // At 2 per second, level 1 fills the bar in 50 seconds; level 2 takes 62.5 seconds,
            // and levels 11 to 15 take 125.
            Experience = Experience + 2f * Time.deltaTime;
        }
        if (ExperienceLevel == 2)
        {
            Rank.sprite = Rank2;
            Experience = Experience + 1.6f * Time.deltaTime;
        }
        if (ExperienceLevel == 3)
        {
            Rank.sprite = Rank3;
            Experience = Experience + 1.4f * Time.deltaTime;
        }
        if (ExperienceLevel == 4)
        {
            Rank.sprite = Rank4;
            Experience = Experience + 1.2f * Time.deltaTime;
        }
        if (ExperienceLevel == 5)
        {
            Rank.sprite = Rank5;
            Experience = Experience + 1.0f * Time.deltaTime;
        }
        if (ExperienceLevel == 6)
        {
            Rank.sprite = Rank6;
            Experience = Experience + 1.0f * Time.deltaTime;
        }
        if (ExperienceLevel == 7)
        {
            Rank.sprite = Rank7;
            Experience = Experience + 1.0f * Time.deltaTime;
        }
        if (ExperienceLevel == 8)
        {
            Rank.sprite = Rank8;
            Experience = Experience + 0.9f * Time.deltaTime;
        }
        if (ExperienceLevel == 9)
        {
            Rank.sprite = Rank9;
            Experience = Experience + 0.9f * Time.deltaTime;
        }
        if (ExperienceLevel == 10)
        {
            Rank.sprite = Rank10;
            Experience = Experience + 0.9f * Time.deltaTime;
        }
        if (ExperienceLevel == 11)
        {
            Rank.sprite = Rank11;
            Experience = Experience + 0.8f * Time.deltaTime;
        }
        if (ExperienceLevel == 12)
        {
            Rank.sprite = Rank12;
            Experience = Experience + 0.8f * Time.deltaTime;
        }
        if (ExperienceLevel == 13)
        {
            Rank.sprite = Rank13;
            Experience = Experience + 0.8f * Time.deltaTime;
        }
        if (ExperienceLevel == 14)
        {
            Rank.sprite = Rank14;
            Experience = Experience + 0.8f * Time.deltaTime;
        }
        if (ExperienceLevel == 15)
        {
            Rank.sprite = Rank15;
            Experience = Experience + 0.8f * Time.deltaTime;
        }

    }
 
}
