/*
 * Builds the horizontal counterpart of the vertical list. The content width fits every entry plus
 * 100, and each ObjMore copy is centred vertically in the scroll view.
 */
using UnityEngine;

[System.Serializable]
public class Obj1 {
	public string _package;
	public Sprite _sprite;
}

public class Type2Control : MonoBehaviour {
	public Vector2 SizeScrollView; // x width | y height
	public RectTransform _rect;
	public RectTransform _rectContent;
	public Vector2 sizeObj; // x width | y height
	public Vector2 distanceObj; // x width | y height
	public Obj1[] ObjProfile;
	public GameObject ObjMore; // game object come all image link

	void Start () {
		if (SizeScrollView != Vector2.zero) {
			_rect.sizeDelta = SizeScrollView;
		}
		_rectContent.sizeDelta = new Vector2 ((sizeObj.x * (ObjProfile.Length)) + (distanceObj.x * (ObjProfile.Length - 1)) + 100,0);
		for (int i = 0; i < (ObjProfile.Length); i++) {
			GameObject _MoreGame = Instantiate (ObjMore);
			// x counts back from the content width, so index 0 is rightmost; a width of 440 with
			// size 100 and gap 20 gives 340, 220, 100.
			_MoreGame.GetComponent<itemMoreGame> ().init (ObjProfile [i]._package, ObjProfile [i]._sprite, sizeObj, new Vector2 ((_rectContent.sizeDelta.x-((i+0.5f)*sizeObj.x+i*distanceObj.x+50)),-_rect.sizeDelta.y/2 ),_rectContent.transform);
		}
	}
}
