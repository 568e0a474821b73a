using UnityEngine;
using System;
using UnityEngine.EventSystems;

public class changbgControl : MonoBehaviour
{

    SpriteRenderer _rener;
    public Sprite[] img;


   	void Awake ()
    {
        _rener = GetComponent<SpriteRenderer>();
    }
	void Start ()
	{
        // The int Range excludes its max, so the index is 0 to Length - 1; an empty array throws.
        _rener.sprite = img[UnityEngine.Random.Range(0,img.Length)];


    }

}
