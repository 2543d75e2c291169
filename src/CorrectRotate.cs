/*
 * Points this object at the mouse. Each frame it converts the cursor to world space and sets a z
 * rotation equal to the angle from rotateReference to that point. FlipAiming's LookleftActive
 * picks the branch.
 */
using UnityEngine;




public class CorrectRotate : MonoBehaviour
{

    public Vector3 Point;
    public float AngleDeg;
    public GameObject rotateReference;
    public FlipAiming FlipBool;

    // Update is called once per frame
    void Update()
    {

        if(FlipBool.LookleftActive == true)
        {
            Point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            float AngleRad = Mathf.Atan2(Point.y - rotateReference.transform.position.y, Point.x - rotateReference.transform.position.x);
            // Radians to degrees: a cursor up and to the left of the reference, offset (-1, 1),
            // gives Atan2 = 3π/4, so 135°.
            AngleDeg = (180 / Mathf.PI) * AngleRad;
            transform.rotation = Quaternion.Euler(0f, 0f, AngleDeg);
        }

        if (FlipBool.LookleftActive == false)
        {
            Point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            float AngleRad = Mathf.Atan2(Point.y - rotateReference.transform.position.y, Point.x - rotateReference.transform.position.x);
            AngleDeg = (180 / Mathf.PI) * AngleRad;
            transform.rotation = Quaternion.Euler(0f, 0f, AngleDeg);
        }


    }
}
