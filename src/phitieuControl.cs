/*
 * Init aligns the object's right axis with trs and schedules its destruction after timedestroy
 * seconds. Update then moves it along that axis at speed.
 */
using UnityEngine;

public class phitieuControl : MonoBehaviour
{
    float speed;
    public void Init(float _speed,float timedestroy,Transform trs)
    {
        Destroy(gameObject,timedestroy);
        speed = _speed;
        transform.right = trs.right;
    }
    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.right * speed * Time.smoothDeltaTime);
    }
}
