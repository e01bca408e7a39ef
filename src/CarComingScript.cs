using UnityEngine;

public class CarComingScript : MonoBehaviour
{
    public void DeadOnBoost()
    {
        base.transform.GetComponent<Animator>().SetBool("onboostdead", false);
        Destroy(base.gameObject);
    }
    private void Start()
    {
        
    }
    private void Update()
    {
        float z = base.transform.position.z;
        // Cars are removed once they pass z -10.
        if (z <= -10f)
        {
            Destroy(base.gameObject);
        }
        // While the static flag stays true, every car is removed on its next frame.
        if (PlayerControl.enemydead == true)
        {
            Destroy(base.gameObject);
        }
        // Moves objectSpeed units per frame, so travel speed depends on frame rate.
        base.transform.Translate(0f, 0f, objectSpeed);
    }
    public static float objectSpeed;
}
