using UnityEngine;

public class Damage_SMG4_SubShootGunSkill : MonoBehaviour {

	public BulletMG2_Skill ParentScript;
	public BulletPlayer OwnBulletPlayer;
	// Use this for initialization
	void Start () {
		
		// Copied once at Start, so later changes to the parent's Damage are not picked up.
		OwnBulletPlayer.Damage = ParentScript.Damage;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
