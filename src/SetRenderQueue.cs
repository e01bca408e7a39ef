/*
 * At start, sets the render queue of the renderer's first shared material to queue. It then
 * assigns the entries of queues to the shared materials by index, up to the shorter of the two
 * arrays.
 */
using UnityEngine;

[AddComponentMenu("Effects/SetRenderQueue"), RequireComponent(typeof(Renderer))]
public class SetRenderQueue : MonoBehaviour
{
	public int[] queues;

	public int queue = 1;

	protected void Start()
	{
		if (!GetComponent<Renderer>() || !GetComponent<Renderer>().sharedMaterial || queues == null)
		{
			return;
		}
		GetComponent<Renderer>().sharedMaterial.renderQueue = queue;
		// If queues is not empty, queues[0] replaces the value just set from queue.
		for (int i = 0; i < queues.Length && i < GetComponent<Renderer>().sharedMaterials.Length; i++)
		{
			GetComponent<Renderer>().sharedMaterials[i].renderQueue = queues[i];
		}
	}
}
