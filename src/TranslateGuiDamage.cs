using UnityEngine;

public class TranslateGuiDamage : MonoBehaviour
{
	private float Randomx;
	private float Randomy;
	// Use this for initialization
	void Start ()
	{
		Randomx = Random.Range (-0.05f, 0.05f);
		Randomy = Random.Range (0.03f, 0.07f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Moves a fixed step per frame, not per second, so drift speed follows the frame rate.
		transform.localPosition += new Vector3 (Randomx, Randomy, 0);
	}
}
