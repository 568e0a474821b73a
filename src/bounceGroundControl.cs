/*
 * Caches the Animator in Awake and switches it to the bounceRun or bounceIdle state on request.
 */
using UnityEngine;
using UnityEngine.EventSystems;




public class bounceGroundControl : MonoBehaviour
{

    Animator animator;

   	void Awake ()
    {

        animator = GetComponent<Animator>();

    }
    void Idle ()
    {
        animator.Play("bounceIdle");
    }

    public void Run ()
	{


        animator.Play("bounceRun");
    }

}
