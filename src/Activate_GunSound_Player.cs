using UnityEngine;

public class Activate_GunSound_Player : MonoBehaviour
{
    public GameObject SoundSource;
    public Shootbulletwithmouse MainScript;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The timeScale check mutes the sound while the game is paused or slowed.
        if (Input.GetButton ("Fire1") && MainScript.MagazineBullet > 0 && Time.timeScale > 0.9f)
        {
            SoundSource.SetActive(true);
        }
        else
        {
            SoundSource.SetActive(false);
        }
    }
}
