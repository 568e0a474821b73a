/*
 * Moves the object back and forth between two points offset by DistanceMove on either side of
 * where it starts, turning at each end. StartDirection picks which end it heads for first.
 */
using UnityEngine;

public class GroundMoveControl : MonoBehaviour {
	public float speed;
	public Vector3 DistanceMove;
	private Vector3 StartPos, EndPos;// ngược lại
	private Vector3 nextPos;
	public bool StartDirection;

	void Start () {
		if(StartDirection){
			StartPos = transform.position + DistanceMove;
			EndPos = transform.position - DistanceMove;
		}else{
			EndPos = transform.position + DistanceMove;
			StartPos = transform.position - DistanceMove;
		}
		nextPos = StartPos;
	}

	void Update () {
		transform.position = Vector3.MoveTowards (transform.position,nextPos,speed*Time.smoothDeltaTime) ;
		// The exact comparison works because MoveTowards lands exactly on nextPos once it is
		// within one step.
		if(transform.position == nextPos){
			if(nextPos == StartPos){
				nextPos = EndPos;
			}else{
				nextPos = StartPos;
			}
		}
	}
}
