/*
 * Spins the object about Z at speed degrees per smoothed second.
 */
using UnityEngine;

public class rotationControl : MonoBehaviour
{
    public float speed;
    void Update()
    {
        transform.Rotate(new Vector3(0,0,speed * Time.smoothDeltaTime));
    }
}
