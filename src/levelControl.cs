/*
 * Each level selector opens one level from PlayerPrefs flags. Above level 1, it is drawn black
 * while "unlock" plus the previous index is zero, and pick does nothing then. The first pick of an
 * open level plays a rewarded video, or skips it if no ad is ready, and sets "unlockvd" plus index
 * so later picks go straight in. Every load uses scene "GamePlay " plus index minus one.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class levelControl : MonoBehaviour
{
    public int index;
    public SpriteRenderer _render;
    void Start()
    {
        // Level 1 needs no unlock flag and keeps the renderer's colour.
        if(index != 1)
        {
            if (PlayerPrefs.GetInt("unlock" + (index - 1)) == 0)
            {
                _render.color = Color.black;
            }
            else
            {
                _render.color = Color.white;
            }
        }
    }
    public void pick()
    {
        if (index != 1)
        {
            if (PlayerPrefs.GetInt("unlock" + (index - 1)) != 0)
            {
                if (PlayerPrefs.GetInt("unlockvd" + index) != 0)
                {
                    // For index 3, this loads scene "GamePlay 2".
                    Application.LoadLevel("GamePlay " + (index - 1));
                }
                else
                {
                    if (Advertisement.IsReady())
                    {
                        ShowOptions op = new ShowOptions
                        {
                            resultCallback = res =>
                             {
                                 PlayerPrefs.SetInt("unlockvd" + index, 1);
                                 Application.LoadLevel("GamePlay " + (index - 1));
                             }
                        };
                        Advertisement.Show("rewardedVideo", op);
                    }
                    else
                    {
                        // With no ad ready, the level is marked as seen for free, so no video is
                        // asked for later.
                        PlayerPrefs.SetInt("unlockvd" + index, 1);
                        Application.LoadLevel("GamePlay " + (index - 1));
                    }
                }
            }
        }
        else
        {
            Application.LoadLevel("GamePlay " + (index - 1));
        }
    }
}
