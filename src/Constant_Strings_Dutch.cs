/*
 * Carries the Dutch wording of the game's texts and, when setLangStrings runs, assigns each one to
 * the matching field of the shared ConstantStrings class. Half the texts are private instance
 * fields fixed by their initializers, and the rest are public statics that other code can read or
 * overwrite. Every language table shown fills exactly the same ConstantStrings fields, so calling
 * a table's setLangStrings replaces whatever an earlier call left there, and the last call wins.
 */
using UnityEngine;

/// <summary>
/// Dutch language table. Its texts reach the screen only through setLangStrings, which copies them
/// into the shared ConstantStrings fields.
/// </summary>
[System.Serializable]
public class Constant_Strings_Dutch : MonoBehaviour {

	/// <summary>
	/// These fields are private and carry no SerializeField attribute, so Unity keeps them out of
	/// the Inspector and out of saved scenes. What they hold comes from these initializers alone,
	/// and only setLangStrings reads them. The trailing space belongs to the value, so text
	/// appended to it is already spaced.
	/// </summary>
	private string SelectArea = "Kies gebied ";
	private string crashed = "Gecrasht ";
	private string ParkedSuccessfully = "Succesvol geparkeerd ";
	private string youLoose = "Je verliest, probeer opnieuw ";
	private string TimeUp = "Tijd is om ";
	private string LevelCompleted = "Level voltooid ";
	private string Area = "Gebied ";
	private string Level = "Level ";
	/// <summary>
	/// The spaces on both sides of the word are kept when the value is copied, giving the label its
	/// own padding.
	/// </summary>
	private string TiltControl = " Kantelbesturing ";
	private string TouchControl = " Aanraakbesturing ";
	private string selectLevel = " Kies level ";
	private string HelpText_1 = "Houd vast om het voertuig te versnellen";
	private string HelpText_2 = "Kantel je apparaat om links en rechts te sturen";
	private string HelpText_3 = "Schakel om vooruit of achteruit te rijden";
	private string HelpText_4 = "Hulp bij aanraakbesturing";
	private string HelpText_5 = "Houd vast voor achteruitzicht";
	private string HelpText_6 = "Houd vast om te remmen";
	private string HelpText_7 = "Raak de knop aan om links en rechts te sturen";
	/// <summary>
	/// The spaced-out letters, with two spaces between the words, are part of the value itself
	/// rather than of any display setting.
	/// </summary>
	private string Pause_String = "S p e l  g e p a u z e e r d";
	private string GameOver = "S p e l  v o o r b i j";
	private string selectLanguage = "Kies  taal";
	/// <summary>
	/// This is the same text as the static BEST_TIME plus a trailing space. Each one fills its own
	/// ConstantStrings field, so editing one leaves the other unchanged; TimeTaken and TIME_TAKEN
	/// pair up the same way.
	/// </summary>
	private string BestTime = "Beste tijd ";
	private string TimeTaken = "Gebruikte tijd ";

	#region GameEnd Menu
	/// <summary>
	/// Statics are not saved by Unity, so these texts come only from their initializers or from a
	/// runtime assignment. Because one copy is shared by all instances, reassigning a static here
	/// changes what every later setLangStrings call hands to ConstantStrings.
	/// </summary>
	[System.NonSerialized]
	public static string WINNER = "Winnaar";
	[System.NonSerialized]
	public static string LOOSER = "-JE VERLIEST-";
	[System.NonSerialized]
	public static string FIRST_PLACE = "1e plaats";
	[System.NonSerialized]
	public static string SECOND_PLACE = "2e plaats";
	[System.NonSerialized]
	public static string THIRD_PLACE = "3e plaats";
	[System.NonSerialized]
	public static string TRY_NEXT_TIME = "Probeer opnieuw, je kunt het !";
	[System.NonSerialized]
	public static string RETRY = "Opnieuw";
	[System.NonSerialized]
	public static string RESUME = "Doorgaan";
	[System.NonSerialized]
	public static string RESTART = "Herstarten";
	[System.NonSerialized]
	public static string NEXT_LEVEL = "Volgend level";
	[System.NonSerialized]
	public static string MAIN_MENU = "Hoofdscherm";
	[System.NonSerialized]
	public static string PAUSED = "Gepauzeerd";
	[System.NonSerialized]
	public static string SPEED = "Snelheid";
	[System.NonSerialized]
	public static string KM_HR = "km/u";
	[System.NonSerialized]
	public static string POSITION = "Pos";
	[System.NonSerialized]
	public static string LAP = "Ronde";
	[System.NonSerialized]
	public static string TOUCH_TO_START = "Tik om te starten";
	#endregion
	#region level Data
	[System.NonSerialized]
	public static string LEVEL_LOCKED = "Level vergrendeld!";
	/// <summary>
	/// The \n splits the message over two lines. In this version the break sits before the space,
	/// while UNLOCK_PREVIOUS breaks at the same word with the space before the \n. The two
	/// therefore lay out differently and are not interchangeable.
	/// </summary>
	[System.NonSerialized]
	public static string COMPLETE_PREVIOUS = "Voltooi eerdere levels om\n dit level te ontgrendelen.";
	[System.NonSerialized]
	public static string STAGE_UNREVEALED = "Level niet onthuld!";
	[System.NonSerialized]
	public static string UNLOCK_PREVIOUS = "Voltooi eerdere levels om \ndit level te ontgrendelen.";
	[System.NonSerialized]
	public static string TIME_TAKEN = "Gebruikte tijd";
	[System.NonSerialized]
	public static string BEST_TIME = "Beste tijd";
	[System.NonSerialized]
	public static string PREVIOUS_BEST_TIME = "Vorige beste tijd";
	[System.NonSerialized]
	public static string LAP_COUNT = "Aantal rondes";
	[System.NonSerialized]
	public static string WRONG_WAY = "Verkeerde richting";
	[System.NonSerialized]
	public static string LOADING = "Laden";
	[System.NonSerialized]
	public static string CRASH_COUNT = "Aantal crashes";
	[System.NonSerialized]
	public static string OVERTAKE_COUNT = "Aantal inhaalacties";
	[System.NonSerialized]
	public static string ENEMIES_CRASHED = "Vijanden gecrasht";
	[System.NonSerialized]
	public static string NUMBER_ONE_DURATION = "Tijd op nummer één";
	[System.NonSerialized]
	public static string SKID_DURATION = "Slipduur";
	[System.NonSerialized]
	public static string SEC = "Sec";
	[System.NonSerialized]
	public static string TOTAL_STATISTICS = "Totale statistieken";
	#endregion

	/// <summary>
	/// Sets the display name variables of ConstantString class .
	/// </summary>
	public virtual void setLangStrings()
	{
		// Every assignment stores a reference to an immutable string, so later changes to
		// ConstantStrings cannot reach back into this table, and calling the method again restores
		// the Dutch values. Before any table's setLangStrings has run, ConstantStrings holds
		// whatever it held earlier.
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
		// The right-hand names are now unqualified. Simple-name lookup inside this class finds its
		// own static fields first, so WINNER here means the Dutch value and not
		// ConstantStrings.WINNER.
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
		// If a new text is added to the tables, every language class needs a matching line here.
		// Any ConstantStrings field that no call assigns stays in whichever language was set
		// before.
		ConstantStrings.TOTAL_STATISTICS = TOTAL_STATISTICS;
	}
}
