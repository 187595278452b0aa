using UnityEngine;

public class Finish : MonoBehaviour {
	public Transform    start;
	public Transform    finish;
	/// <summary>
	/// Must be assigned, since Update reads halfWay from it every frame.
	/// </summary>
	public CarUserControl carUserScript;

	void   Start ()
	{
		
	}

	void   Update ()
	{
		if(carUserScript.halfWay)
		{
			// Armed again for the next lap: HitWayPoint untags the line when the car crosses it.
			finish.tag = "FinishPoint";
	   }
	
	}
}
