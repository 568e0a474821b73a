/*
 * Scatters each listed rigidbody with random velocity and spin, then destroys the effect after
 * three seconds.
 */
using UnityEngine;

public class EffDieControl : MonoBehaviour {
	public Rigidbody2D[] _rig;
	void Start () {
		for (int i = 0; i<_rig.Length; i++) {
			_rig[i].velocity = Random.insideUnitCircle*4;
			_rig[i].angularVelocity = Random.Range (-300, 300);
		}
		Destroy (gameObject, 3);
	}
}
