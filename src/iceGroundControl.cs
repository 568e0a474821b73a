/*
 * Drives an Animator: des restarts iceRun only while isDes is false and then sets it. Idle clears
 * the flag and restarts iceIdle.
 */
using UnityEngine;

public class iceGroundControl : MonoBehaviour
{
    Animator animator;
    bool isDes;
    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    private void Idle()
    {
        isDes = false;
        animator.Play("iceIdle",0,0);
    }
    public void des()
    {
        if(!isDes)
        {
            isDes = true;
            animator.Play("iceRun",0,0);
        }
    }
}
