/*
 * Each frame, places this object exactly at the target's position, with the y coordinate
 * multiplied by height.
 */
using UnityEngine;

public class SmoothFollowTarget : MonoBehaviour 
{
	
	public Transform target;
    public float height = 1f;
	
    void Update () 
    {
		Vector3 heightChange = new Vector3(target.position.x, target.position.y * height, target.position.z);
		
		transform.position = heightChange;
	}
	
}
