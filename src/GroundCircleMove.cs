/*
 * Makes Ground orbit a point: _target sits radius above its parent, the parent spins each frame,
 * and Ground copies _target's position.
 */
using UnityEngine;

public class GroundCircleMove : MonoBehaviour {
	public Transform _target;
	public Transform _targetParent;
	public Transform Ground;
	public float speedAround= 1;
	public float radius = 1;

	void Start () {
		_target.localPosition = new Vector2 (0, radius);
		Ground.position = _target.position;
	}

	void Update () {
		_targetParent.Rotate (new Vector3 (0, 0, speedAround));
		Ground.position = _target.position;
		}
}
