using UnityEngine;

public class MoveAnimation : MonoBehaviour
{
    private Animator AnimWalk;
    public PlayerMovementControl Script;

    // Start is called before the first frame update
    void Start()
    {
        
        AnimWalk = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
        // Passes the signed per-frame move, so negative values mean moving left.
        AnimWalk.SetFloat("WalkActive", Script.translation);
    }
}
