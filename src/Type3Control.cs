/*
 * Shows one randomly chosen store link at PosObj under this object. ClickMe opens the store page
 * of that same entry, and Close quits the application.
 */
using UnityEngine;

[System.Serializable]
public class Obj2 {
	public string _package;
	public Sprite _sprite;
}

public class Type3Control : MonoBehaviour {
	public Vector2 sizeObj; // x width | y height
	public Vector2 PosObj; // x width | y height
	public Obj2[] ObjProfile;
	public GameObject ObjMore; // game object come all image link
	private int selectedIndex;

	void Start () {
		// Integer Random.Range excludes its upper bound, so the index is always valid, provided
		// ObjProfile is not empty.
		selectedIndex = Random.Range (0, ObjProfile.Length);
		GameObject _MoreGame = Instantiate (ObjMore);
		_MoreGame.GetComponent<itemMoreGame> ().init (ObjProfile [selectedIndex]._package, ObjProfile [selectedIndex]._sprite, sizeObj, PosObj,transform);
	}

	public void ClickMe () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + ObjProfile [selectedIndex]._package);
	}

	public void Close () {
		Application.Quit ();
	}
}
