/*
 * Activates the first _index hp objects and hides the rest, calls Die on the player, then runs rs
 * half a second later.
 */
using UnityEngine;

public class hpControl : MonoBehaviour
{
    public GameObject[] hp;
    /// <summary>
    /// Kept in a field because rs, invoked later by name, reads it: zero or less calls LoseCall,
    /// and anything higher calls Hs.
    /// </summary>
    int index;
    public void change(int _index)
    {
        index = _index;
        for(int i = 0; i < hp.Length; i++)
        {
            if(i < index)
            {
                hp[i].SetActive(true);
            }
            else
            {
                hp[i].SetActive(false);
            }
        }
        PlayerControl.Instance.Die();
        Invoke("rs",0.5f);
    }
    void rs()
    {
        if(index <= 0)
        {
            GameManagerDemo.Instance.LoseCall();
        }
        else
        {
            PlayerControl.Instance.Hs();
        }
    }
}
