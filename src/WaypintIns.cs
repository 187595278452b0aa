/*
 * Spawns a waypoint copy at this object's position every delayTime seconds, names it and parents
 * it under waypointParent; flag lets Update spawn once until the coroutine re-arms it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class WaypintIns : MonoBehaviour
{

	public bool flag;
	public Transform waypoint;
	public Transform waypointParent;
	public float delayTime;
	public int count;

	public WaypintIns()
	{
		this.flag = true;
		this.delayTime = 2;
		this.count = 1;
	}

	public void Update()
	{
		if (flag == true) {
			flag = false;
			Transform spawned = (Transform) Instantiate(waypoint, this.transform.position, Quaternion.identity);

			// Pads count to three digits: 7 becomes Waypoint_007 and 42 becomes Waypoint_042,
			// while 1000 and up keep Instantiate's name.
			if (count > 0 && count < 10) {
				spawned.name = "Waypoint_00" + count;
			} else if (count > 9 && count < 100) {
				spawned.name = "Waypoint_0" + count;
			} else if (count > 99 && count < 1000) {
				spawned.name = "Waypoint_" + count;
			}

			count++;
			spawned.parent = waypointParent;

			StartCoroutine (insSpawnPoint());
		}
	}

	public IEnumerator insSpawnPoint()
	{
		yield return new WaitForSeconds(delayTime);
		flag = true;
	}
}
