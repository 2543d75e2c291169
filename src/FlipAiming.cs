/*
 * Mirrors the player's x scale when the aim point from LookAtTarget crosses to the other side.
 * faceRight tracks the current facing so each crossing flips only once. LookleftActive becomes
 * true when turning toward a point on the right and false toward the left; an equal x changes
 * nothing.
 */
using UnityEngine;

public class FlipAiming : MonoBehaviour
{
    Vector3 posicionPlayer;
    public Vector3 mousePosition;
    public LookAtTarget Aimscript;
    bool faceRight = true;
    public bool LookleftActive = true;

    void Update()
    {

        posicionPlayer = gameObject.transform.position;
        mousePosition = Aimscript.Point;

        if (posicionPlayer.x < mousePosition.x && faceRight == false)
        {
            Flip();
            LookleftActive = true;

        }
        else if (posicionPlayer.x > mousePosition.x && faceRight == true)
        {
            Flip();
            LookleftActive = false;
        }
    }

    void Flip()
    {
        faceRight = !faceRight;
        Vector3 characterScale = transform.localScale;
        characterScale.x *= -1;
        transform.localScale = characterScale;

    }

}
