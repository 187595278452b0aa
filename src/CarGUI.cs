using UnityEngine;

// CarGUI sits there saying how fast the car is going, plus what gear it
// is in and how much the engine is being revved.
// While you might not want this in your game, it is likely you will want
// to know this info for debugging.

[RequireComponent(typeof(GUIText))]
public class    CarGUI : MonoBehaviour
{
	/// <summary>
	/// Turns CurrentSpeed, in metres per second, into miles per hour for display: 10 shows as 22 mph.
	/// </summary>
	const float MpsToMph = 2.237f;
	// a reference to the car whose stats we are to display.
	public CarController car;

	string display = "{0:0} mph \nGear: {1:0}/{2:0}\nRevs {3:0%}\nThrottle: {4:0%}\n";

	void    Update()
	{		
		// GearNum 0 of 5 shows "Gear: 1/5"; the % format scales, so RevsFactor 0.5 shows "Revs
		// 50%".
		object[] args = { car.CurrentSpeed * MpsToMph, car.GearNum + 1, car.NumGears, car.RevsFactor, car.AccelInput };

        // The GUIText is just updated based on the format string above,
		// with the actual values filled in.
		// the car controller calculates most of this for us.
		guiText.text = string.Format (display, args);
	}	
}
