/*
 * Each instance is one selectable entry whose label and colour follow PlayerPrefs. "unlocknv" plus
 * index marks it owned, "slnv" holds the selected index, and "unlock" plus indexUnlock must be 1
 * before it can be gained. A non-zero entry is gained by finishing a rewarded video. Selecting
 * writes slnv, calls ChangeNv on the player and has _sl relabel every entry through ChangToSelect.
 * Entry 0 is always selectable without any checks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class nvControl : MonoBehaviour
{
    public slnvControl _sl;
    public int index;
    public int indexUnlock;
    public Text _text;
    public Image img;
    // Use this for initialization
    void Start()
    {
        // Forces unlock0 on, so an entry whose indexUnlock is 0 can always be gained.
        PlayerPrefs.SetInt("unlock0",1);
        if (index != 0)
        {
            if (PlayerPrefs.GetInt("unlocknv" + index) == 1)
            {
                if (PlayerPrefs.GetInt("slnv")== index)
                {
                    _text.text = "Equid";
                    img.color = new Color32(19, 255, 0, 255);
                }
                else
                {
                    _text.text = "Select";
                    img.color = Color.white;
                }
            }
            else
            {
                // For an entry not yet owned, the label says whether its gating level is open. For
                // example, indexUnlock 4 still locked shows "Unlock level 4".
                if (PlayerPrefs.GetInt("unlock" + (indexUnlock )) == 1)
                {
                    _text.text = "Unlock";
                    img.color = Color.white;
                }
                else
                {
                    _text.text = "Unlock level " + (indexUnlock );
                    img.color = Color.white;
                }
            }
           
        }
        else
        {
            // GetInt returns 0 when slnv was never saved, so entry 0 starts as the equipped one.
            if (PlayerPrefs.GetInt("slnv") == index)
            {
                _text.text = "Equid";
                img.color = new Color32(19, 255, 0, 255);
            }
            else
            {
                _text.text = "Select";
                img.color = Color.white;
            }
        }
    }

    public void CLick()
    {
        if (index != 0)
        {
            // While the gating level is locked, a click does nothing.
            if (PlayerPrefs.GetInt("unlock" + indexUnlock) == 1)
            {
                if (PlayerPrefs.GetInt("unlocknv" + index) == 1)
                {
                    PlayerPrefs.SetInt("slnv", index);
                    PlayerControl.Instance.ChangeNv();
                    _sl.change();
                }
                else
                {
                    // If no ad is ready, the click does nothing. The entry is only granted inside
                    // the callback.
                    if (Advertisement.IsReady())
                    {
                        ShowOptions op = new ShowOptions
                        {
                            resultCallback = res => 
                            {
                                // Only a result named Finished grants and selects the entry. Any
                                // other outcome leaves it unowned.
                                if (res.ToString() == "Finished")
                                {
                                    PlayerPrefs.SetInt("unlocknv" + index, 1);
                                    PlayerPrefs.SetInt("slnv", index);
                                    PlayerControl.Instance.ChangeNv();
                                    _sl.change();
                                }
                            }
                        };
                        Advertisement.Show("rewardedVideo",op);
                    }
                }
            }
        }
        else
        {
            // Entry 0 skips every check. Here the refresh runs before ChangeNv, the reverse of the
            // owned branch.
            PlayerPrefs.SetInt("slnv", index);
            _sl.change();
            PlayerControl.Instance.ChangeNv();
        }
    }

    /// <summary>
    /// Runs on every entry through _sl after a selection. It only relabels owned entries and entry
    /// 0, so locked labels such as "Unlock" stay as they are.
    /// </summary>
    public void ChangToSelect()
    {
        if (index != 0)
        {
            if (PlayerPrefs.GetInt("unlock" + (indexUnlock)) == 1)
            {
                if (PlayerPrefs.GetInt("unlocknv" + index) == 1)
                {
                    if (PlayerPrefs.GetInt("slnv") != index)
                    {
                        _text.text = "Select";
                        img.color = Color.white;
                    }
                    else
                    {
                        _text.text = "Equid";
                        img.color = new Color32(19, 255, 0, 255);
                    }
                }
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("slnv") != index)
            {
                _text.text = "Select";
                img.color = Color.white;
            }
            else
            {
                _text.text = "Equid";
                img.color = new Color32(19, 255, 0, 255);
            }
        }
    }
}
