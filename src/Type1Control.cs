/*
 * Builds a vertical list of store links. The content height is sized to fit every ObjProfile
 * entry, and one ObjMore copy per entry is placed inside it and set up through itemMoreGame.init.
 */
using UnityEngine;

[System.Serializable]
public class Obj {
	public string _package;
	public Sprite _sprite;
}

public class Type1Control : MonoBehaviour {
	public Vector2 SizeScrollView; // x width | y height
	public RectTransform _rect;
	public RectTransform _rectContent;
	public Vector2 sizeObj; // x width | y height
	public Vector2 distanceObj; // x width | y height
	public Obj[] ObjProfile;
	public GameObject ObjMore; // game object come all image link

	void Start () {
		if (SizeScrollView != Vector2.zero) {
			_rect.sizeDelta = SizeScrollView;
		}
		// For example, three items of height 100 with a gap of 20 give 300+40+100 = 440, which
		// leaves 50 spare at each end.
		_rectContent.sizeDelta = new Vector2 (0, (sizeObj.y * (ObjProfile.Length)) + (distanceObj.y * (ObjProfile.Length - 1)) + 100);
		for (int i = 0; i < (ObjProfile.Length); i++) {
			GameObject _MoreGame = Instantiate (ObjMore);
			// Counting up from -height puts index 0 lowest; with the numbers above, y runs -340,
			// -220, -100.
			_MoreGame.GetComponent<itemMoreGame> ().init (ObjProfile [i]._package, ObjProfile [i]._sprite, sizeObj, new Vector2 ( _rect.sizeDelta.x/2, (-_rectContent.sizeDelta.y+((i+0.5f)*sizeObj.y+i*distanceObj.y+50))),_rectContent.transform);
		}
	}
}
