using UnityEngine;
using System.Collections;

public class REmitter : MonoBehaviour
{
    private ParticleSystem pS;
    private bool isReady;
    public int minSec = 1;
    public int maxSec = 12;

    private void Start()
    {
        this.pS = base.GetComponent<ParticleSystem>();
        base.StartCoroutine(this.Timer());
        base.InvokeRepeating("Holder", 0f, 1.5f);
    }

    private IEnumerator Timer()
    {
        this.isReady = false;
        this.pS.Play(true);
        // The int overload of Random.Range excludes the max, so the defaults give waits of 1 to 11
        // whole seconds.
        yield return new WaitForSeconds((float)Random.Range(this.minSec, this.maxSec));
        this.pS.Stop(true);
        yield return new WaitForSeconds((float)Random.Range(this.minSec, this.maxSec));
        this.isReady = true;
    }

    /// <summary>
    /// Polled every 1.5 s; isReady blocks a new cycle until both waits of the current one end.
    /// </summary>
    private void Holder()
    {
        if (this.isReady)
        {
            base.StartCoroutine(this.Timer());
        }
    }
}
