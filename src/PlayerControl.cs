using UnityEngine;

/// <summary>
/// The player: shows the character that "slnv" selects, dies into the death effect and respawns where
/// it started.
/// </summary>
public class PlayerControl : MonoBehaviour
{
    public static PlayerControl Instance;
    // One child object a character, in the order of the nvControl indexes.
    public GameObject[] nv;
    // Prefab carrying EffDieControl.
    public GameObject effDie;
    Vector3 startPos;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        startPos = transform.position;
        ChangeNv();
    }

    public void ChangeNv()
    {
        for (int i = 0; i < nv.Length; i++)
        {
            nv[i].SetActive(i == PlayerPrefs.GetInt("slnv"));
        }
    }

    public void Die()
    {
        Instantiate(effDie, transform.position, Quaternion.identity);
        gameObject.SetActive(false);
    }

    public void Hs()
    {
        transform.position = startPos;
        gameObject.SetActive(true);
    }
}
