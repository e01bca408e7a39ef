/*
 * Moves this object along its local z axis by the shared objectSpeed every frame, and destroys it
 * once its world z reaches -10 or PlayerControl.enemydead is true.
 */
using UnityEngine;

public class CarComingScript : MonoBehaviour
{
    public void DeadOnBoost()
    {
        transform.GetComponent<Animator>().SetBool("onboostdead", false);
        Destroy(gameObject);
    }
    private void Start()
    {
        
    }
    private void Update()
    {
        if (transform.position.z <= -10f)
        {
            Destroy(gameObject);
        }
        if (PlayerControl.enemydead == true)
        {
            Destroy(gameObject);
        }
        // The step is applied per frame rather than scaled by time, so the actual speed depends on
        // the frame rate.
        transform.Translate(0f, 0f, objectSpeed);
    }
    public static float objectSpeed;
}
