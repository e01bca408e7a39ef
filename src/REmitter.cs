/*
 * Runs the particle system in repeated random cycles. Timer plays it for one random span, stops it
 * for another, then sets isReady, which Holder polls every 1.5 seconds to start the next cycle.
 */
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
        pS = GetComponent<ParticleSystem>();
        StartCoroutine(Timer());
        InvokeRepeating("Holder", 0f, 1.5f);
    }

    private IEnumerator Timer()
    {
        isReady = false;
        pS.Play(true);
        // The integer overload of Random.Range excludes maxSec, so with the defaults each span
        // lasts 1 to 11 whole seconds.
        yield return new WaitForSeconds(Random.Range(minSec, maxSec));
        pS.Stop(true);
        yield return new WaitForSeconds(Random.Range(minSec, maxSec));
        isReady = true;
    }

    private void Holder()
    {
        if (isReady)
        {
            StartCoroutine(Timer());
        }
    }
}
