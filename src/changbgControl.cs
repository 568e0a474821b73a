/*
 * Sets the SpriteRenderer to one sprite picked at random from img when the object starts.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;

public class changbgControl : MonoBehaviour
{

    SpriteRenderer _render;
    public Sprite[] img;


   	void Awake ()
    {
        _render = GetComponent<SpriteRenderer>();
    }
	void Start ()
	{
        // Integer Range excludes its upper bound, so three sprites give an index from 0 to 2.
        _render.sprite = img[UnityEngine.Random.Range(0,img.Length)];


    }

}
