/*
 * Sets up one store-link tile: it sets the image and the store page from the package name, sizes
 * and parents the tile, then starts its animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class itemMoreGame : MonoBehaviour {
	private string urlMore;
	public Image _img;
	public RectTransform _rect;
	public Animator _ani;

	public void init (string _str, Sprite _spr, Vector2 size,Vector2 pos,Transform _trsPa) {
		_img.sprite = _spr;
		urlMore = "https://play.google.com/store/apps/details?id=" + _str;
		 
		if (size != Vector2.zero) {
			_rect.sizeDelta = size;
		}
		// Parenting comes first so that localPosition is taken relative to the new parent; a zero
		// size or position keeps the prefab's own.
		transform.parent = _trsPa;
		if (pos != Vector2.zero) {
			_rect.localPosition = pos;
		}
		rung ();
	}

	public void ClickMe () {
		Application.OpenURL (urlMore);
	}

	void rung () {
		_ani.Play ("idle",0,0);
		// After a random idle of 0.8 to 2 seconds, callrung plays "rung" once.
		Invoke ("callrung", Random.Range (0.8f, 2));
	}

	void callrung () {
		_ani.Play ("rung",0,0);
	}
}
