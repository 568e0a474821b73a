/*
 * Keeps itself in the static Instance from Awake, so other scripts can reach LoseCall, which shows
 * the lose panel.
 */
using UnityEngine;

public class GameManagerDemo : MonoBehaviour
{
    public static GameManagerDemo Instance;
    public GameObject losePanel;

    void Awake()
    {
        Instance = this;
    }

    public void LoseCall()
    {
        losePanel.SetActive(true);
    }
}
