/*
 * After being enabled, counts down five unscaled seconds, then loads the scene named in
 * NextScenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using SDK.Api;
using SDK.Common;

public class LoadingScenesControll : MonoBehaviour {

	public string NextScenes;
	float countTime = 5f;
	void OnEnable()
	{
		countTime = 5f;
	}

	void Update()
	{
		countTime -= Time.unscaledDeltaTime;
		if (countTime <= 0)
		{
			// Pushes the timer far out so that Next does not fire again on later frames.
			countTime = 150f;
			Next();
		}
	}

	void Next()
	{
		Application.LoadLevel(NextScenes);
	}

	
}
