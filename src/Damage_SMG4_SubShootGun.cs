using UnityEngine;

public class Damage_SMG4_SubShootGun : MonoBehaviour {

	public BulletPlayer ParentBulletPlayer;
	public BulletPlayer OwnBulletPlayer;
	// Use this for initialization
	void Start () {
		
		// Copied once at Start, so later changes to the parent's Damage are not picked up.
		OwnBulletPlayer.Damage = ParentBulletPlayer.Damage;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
