/*
 * Each frame turns the object toward the mouse in world space, choosing between two pose settings
 * from FlipBool.LookleftActive.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour {
    public Vector3 Point;
    public float AngleDeg;
    public FlipAiming FlipBool;
    
    

	
	// Update is called once per frame
	void Update () {
        if (FlipBool.LookleftActive == true)
        {
            Point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Atan2 returns radians in (-π, π]; a mouse up and to the left (dx -1, dy 1) gives 135
            // degrees.
            float angle = Mathf.Atan2(Point.y - transform.position.y, Point.x - transform.position.x);
            AngleDeg = (180 / Mathf.PI) * angle;
            transform.rotation = Quaternion.Euler(0, 0, AngleDeg);
            Vector3 theScale = transform.localScale;
            theScale.x = 1;
            theScale.y = 1;
            transform.localScale = theScale;
        }

        if (FlipBool.LookleftActive == false)
        {
            Point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            float angle = Mathf.Atan2(Point.y - transform.position.y, Point.x - transform.position.x);
            // The angle is negated and the scale set to (-1,-1), which equals a half turn, so the
            // local right axis ends up at 180 minus the mouse angle.
            AngleDeg = (180 / Mathf.PI) * -angle;
            transform.rotation = Quaternion.Euler(0, 0, AngleDeg);
            Vector3 theScale = transform.localScale;
            theScale.x = -1;
            theScale.y = -1;
            transform.localScale = theScale;


        }
    }
}
