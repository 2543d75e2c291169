using UnityEngine;

/// <summary>
/// Plays the soldier's gun sound while it has a target, ammo left and the game is not paused or
/// slowed.
/// </summary>
public class ActivateGunSound : MonoBehaviour
{
    public GameObject SoundSource;
    public PlayerIA_ShootArms MainScript;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (MainScript.enemyActive.EnemyTarget != null && MainScript.MagazineBullet > 0 && Time.timeScale > 0.9f)
        {
            SoundSource.SetActive(true);
        }
        else
        {
            SoundSource.SetActive(false);
        }
    }
}
