/*
 * Spawns repeating waves of the tieu prefab at this object's position. Each copy's
 * phitieuControl.Init receives speed, delayDes and this spawner's transform.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class SpawnTieuControl : MonoBehaviour
{

	public GameObject tieu;

	public float speed;
	public float delayDes;
	public float delaySpawn;
	public float TimeRangeTieu;
	public int countTieu;

	
	void Start ()
	{
		StartCoroutine (Spawn ());
	}

	IEnumerator Spawn()
	{
		for (int i = 0; i < countTieu; i++)
		{
			GameObject _t = Instantiate (tieu, this.transform.position, Quaternion.identity);
			_t.GetComponent<phitieuControl> ().Init (speed, delayDes, this.transform);
			yield return new WaitForSeconds (TimeRangeTieu);
		}
		yield return new WaitForSeconds (delaySpawn);
		// Restarting the coroutine repeats the waves forever. With countTieu 3, TimeRangeTieu 0.5
		// and delaySpawn 2, copies appear at 0, 0.5 and 1 s, and the next wave starts at 3.5 s.
		StartCoroutine (Spawn ());
	}

}
