/*
 * Scrolls the object right at speed world units per second.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
    public float speed = 5f;

    void Update()
    {
        transform.Translate(speed * Time.deltaTime, 0f, 0f);
    }

}
