/*
 * Stores the English versions of the game's texts and, on each setLangStrings call, writes them
 * into the same-named fields of the shared ConstantStrings class. One group is private instance
 * fields fixed by their initializers, and the other is public statics that outside code can also
 * reach. The Danish, Dutch, English and Portuguese tables all write the identical set of
 * ConstantStrings fields, so the most recent setLangStrings call determines which language those
 * fields contain.
 */
using UnityEngine;

/// <summary>
/// English language table. Its texts reach the screen only through setLangStrings, which copies them
/// into the shared ConstantStrings fields.
/// </summary>
[System.Serializable]
public class Constant_Strings_English : MonoBehaviour {

	/// <summary>
	/// These private fields have no SerializeField attribute, so Unity neither shows them in the
	/// Inspector nor saves them with the scene. Only these initializers set them, and only
	/// setLangStrings reads them. The trailing space is kept, so a value appended directly
	/// afterwards is already spaced.
	/// </summary>
	private string SelectArea = "Select Area ";
	private string crashed = "Crashed ";
	private string ParkedSuccessfully = "Parked Successfully ";
	private string youLoose = "You Loose try again ";
	private string TimeUp = "TimeUp ";
	private string LevelCompleted = "Level Completed ";
	private string Area = "Area ";
	private string Level = "Level ";
	/// <summary>
	/// Both surrounding spaces are part of the copied value, so the label arrives with padding on
	/// either side.
	/// </summary>
	private string TiltControl = " Tilt Control ";
	private string TouchControl = " Touch Control ";
	private string selectLevel = " Select Level ";
	private string HelpText_1 = "Hold To Accelerate the Vehicle";
	private string HelpText_2 = "Tilt Your Device To Steer Left And Right";
	private string HelpText_3 = "Change Gare to Move Forward Or Reverse";
	private string HelpText_4 = "Touch Controls Help";
	private string HelpText_5 = "Hold For Rear View";
	private string HelpText_6 = "Hold To Apply Brakes";
	private string HelpText_7 = "Touch button to steer left and right";
	/// <summary>
	/// The letter spacing is built into the string, so it shows the same wherever the value is
	/// drawn. GameOver likewise puts four spaces between its two words.
	/// </summary>
	private string Pause_String = "G a m e  P a u s e d";
	private string GameOver = "G a m e    O v e r";
	private string selectLanguage = "Select  Language";
	/// <summary>
	/// This holds the same words as the static BEST_TIME but keeps a trailing space. Each fills a
	/// different ConstantStrings field, so changing one leaves the other untouched; TimeTaken and
	/// TIME_TAKEN form the same kind of pair.
	/// </summary>
	private string BestTime = "Best Time ";
	private string TimeTaken = "Time Taken ";

	#region GameEnd Menu
	/// <summary>
	/// Unity does not serialize static fields, so these values come from their initializers or from
	/// runtime assignment only. A static is shared across instances, so any reassignment here
	/// changes what every later setLangStrings call passes on.
	/// </summary>
	[System.NonSerialized]
	public static string WINNER = "Winner";
	[System.NonSerialized]
	public static string LOOSER = "-YOU LOSE-";
	[System.NonSerialized]
	public static string FIRST_PLACE = "1st Place";
	[System.NonSerialized]
	public static string SECOND_PLACE = "2nd Place";
	[System.NonSerialized]
	public static string THIRD_PLACE = "3rd Place";
	[System.NonSerialized]
	public static string TRY_NEXT_TIME = "Try Again You can do it !";
	[System.NonSerialized]
	public static string RETRY = "Retry";
	[System.NonSerialized]
	public static string RESUME = "Continue";
	[System.NonSerialized]
	public static string RESTART = "Restart";
	[System.NonSerialized]
	public static string NEXT_LEVEL = "Next Level";
	[System.NonSerialized]
	public static string MAIN_MENU = "Main Screen";
	[System.NonSerialized]
	public static string PAUSED = "Paused";
	[System.NonSerialized]
	public static string SPEED = "Speed";
	[System.NonSerialized]
	public static string KM_HR = "km/hr";
	[System.NonSerialized]
	public static string POSITION = "Pos";
	[System.NonSerialized]
	public static string LAP = "Lap";
	[System.NonSerialized]
	public static string TOUCH_TO_START = "Touch To Start";
	#endregion
	#region level Data
	[System.NonSerialized]
	public static string LEVEL_LOCKED = "Level Locked!";
	/// <summary>
	/// The \n starts a second line right after "to", and the space that follows it leads that line.
	/// UNLOCK_PREVIOUS breaks after "unlock" instead, so the two strings wrap differently.
	/// </summary>
	[System.NonSerialized]
	public static string COMPLETE_PREVIOUS = "Complete previous levels to\n unlock this level.";
	[System.NonSerialized]
	public static string STAGE_UNREVEALED = "Stage Unrevealed!";
	[System.NonSerialized]
	public static string UNLOCK_PREVIOUS = "Complete previous levels to unlock \nthis level.";
	[System.NonSerialized]
	public static string TIME_TAKEN = "Time Taken";
	[System.NonSerialized]
	public static string BEST_TIME = "Best Time";
	[System.NonSerialized]
	public static string PREVIOUS_BEST_TIME = "Previous Best Time";
	[System.NonSerialized]
	public static string LAP_COUNT = "Lap Count";
	[System.NonSerialized]
	public static string WRONG_WAY = "Wrong Way";
	[System.NonSerialized]
	public static string LOADING = "Loading";
	[System.NonSerialized]
	public static string CRASH_COUNT = "Crash Count";
	[System.NonSerialized]
	public static string OVERTAKE_COUNT = "Overtake Count";
	[System.NonSerialized]
	public static string ENEMIES_CRASHED = "Enemies Crashed";
	[System.NonSerialized]
	public static string NUMBER_ONE_DURATION = "Number One Duration";
	[System.NonSerialized]
	public static string SKID_DURATION = "Skid Duration";
	[System.NonSerialized]
	public static string SEC = "Sec";
	[System.NonSerialized]
	public static string TOTAL_STATISTICS = "Total Statistics";
	#endregion

	/// <summary>
	/// Sets the display name variables of ConstantString class .
	/// </summary>
	public virtual void setLangStrings()
	{
		// Only references are copied, and strings in C# are immutable, so nothing done later to
		// ConstantStrings alters this table. Calling the method again puts the English values
		// back. Until some table's setLangStrings is called, ConstantStrings keeps its earlier
		// contents.
		ConstantStrings.SelectArea = this.SelectArea;
		ConstantStrings.crashed = this.crashed;
		ConstantStrings.ParkedSuccessfully = this.ParkedSuccessfully;
		ConstantStrings.youLoose = this.youLoose;
		ConstantStrings.TimeUp = this.TimeUp;
		ConstantStrings.LevelCompleted = this.LevelCompleted;
		ConstantStrings.Area = this.Area;
		ConstantStrings.Level = this.Level;
		ConstantStrings.TiltControl = this.TiltControl;
		ConstantStrings.TouchControl = this.TouchControl;
		ConstantStrings.selectLevel = this.selectLevel;
		ConstantStrings.HelpText_1 = this.HelpText_1;
		ConstantStrings.HelpText_2 = this.HelpText_2;
		ConstantStrings.HelpText_3 = this.HelpText_3;
		ConstantStrings.HelpText_4 = this.HelpText_4;
		ConstantStrings.HelpText_5 = this.HelpText_5;
		ConstantStrings.HelpText_6 = this.HelpText_6;
		ConstantStrings.HelpText_7 = this.HelpText_7;
		ConstantStrings.Pause_String = this.Pause_String;
		ConstantStrings.GameOver = this.GameOver;
		ConstantStrings.selectLanguage = this.selectLanguage;
		ConstantStrings.BestTime = this.BestTime;
		ConstantStrings.TimeTaken = this.TimeTaken;
		// These names are unqualified. Inside this class they bind to its own statics ahead of the
		// ConstantStrings fields that share their names, so, for example, ConstantStrings.WINNER
		// receives this class's WINNER value.
		ConstantStrings.WINNER = WINNER;
		ConstantStrings.LOOSER = LOOSER;
		ConstantStrings.FIRST_PLACE = FIRST_PLACE;
		ConstantStrings.SECOND_PLACE = SECOND_PLACE;
		ConstantStrings.THIRD_PLACE = THIRD_PLACE;
		ConstantStrings.TRY_NEXT_TIME = TRY_NEXT_TIME;
		ConstantStrings.RETRY = RETRY;
		ConstantStrings.RESUME = RESUME;
		ConstantStrings.RESTART = RESTART;
		ConstantStrings.NEXT_LEVEL = NEXT_LEVEL;
		ConstantStrings.MAIN_MENU = MAIN_MENU;
		ConstantStrings.PAUSED = PAUSED;
		ConstantStrings.SPEED = SPEED;
		ConstantStrings.KM_HR = KM_HR;
		ConstantStrings.POSITION = POSITION;
		ConstantStrings.LAP = LAP;
		ConstantStrings.TOUCH_TO_START = TOUCH_TO_START;
		ConstantStrings.LEVEL_LOCKED = LEVEL_LOCKED;
		ConstantStrings.COMPLETE_PREVIOUS = COMPLETE_PREVIOUS;
		ConstantStrings.STAGE_UNREVEALED = STAGE_UNREVEALED;
		ConstantStrings.UNLOCK_PREVIOUS = UNLOCK_PREVIOUS;
		ConstantStrings.TIME_TAKEN = TIME_TAKEN;
		ConstantStrings.BEST_TIME = BEST_TIME;
		ConstantStrings.PREVIOUS_BEST_TIME = PREVIOUS_BEST_TIME;
		ConstantStrings.LAP_COUNT = LAP_COUNT;
		ConstantStrings.WRONG_WAY = WRONG_WAY;
		ConstantStrings.LOADING = LOADING;
		ConstantStrings.CRASH_COUNT = CRASH_COUNT;
		ConstantStrings.OVERTAKE_COUNT = OVERTAKE_COUNT;
		ConstantStrings.ENEMIES_CRASHED = ENEMIES_CRASHED;
		ConstantStrings.NUMBER_ONE_DURATION = NUMBER_ONE_DURATION;
		ConstantStrings.SKID_DURATION = SKID_DURATION;
		ConstantStrings.SEC = SEC;
		// Every text must be copied here and in each other language class. A ConstantStrings field
		// that this method skips keeps the language it had before the switch.
		ConstantStrings.TOTAL_STATISTICS = TOTAL_STATISTICS;
	}
}
