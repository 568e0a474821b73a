/*
 * change refreshes each nvControl in nv by calling its ChangToSelect.
 */
using UnityEngine;

public class slnvControl : MonoBehaviour
{
    public nvControl[] nv;
    public void change()
    {
        for (int i = 0; i < nv.Length; i++)
        {
            nv[i].ChangToSelect();
        }
    }
}
