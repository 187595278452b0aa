/*
 * Holds the Danish display texts and, whenever setLangStrings is called, writes each one into the
 * ConstantStrings field of the same name. The texts come in two groups: private instance fields
 * set by their initializers, and public static fields that any other code may also read or
 * reassign. Each of the four language tables writes this same set of ConstantStrings fields, so
 * the table whose setLangStrings ran last decides which language those fields hold.
 */
using UnityEngine;

/// <summary>
/// Danish language table. Its texts reach the screen only through setLangStrings, which copies them
/// into the shared ConstantStrings fields.
/// </summary>
[System.Serializable]
public class Constant_Strings_Dansk : MonoBehaviour {

	/// <summary>
	/// These private fields have no SerializeField attribute, so Unity neither saves them nor shows
	/// them in the Inspector. Their values therefore come only from these initializers, and
	/// setLangStrings is the only code that reads them. A trailing space, as here, stays part of
	/// the value, so any text joined straight after it is already separated by one space.
	/// </summary>
	private string SelectArea = "Vælg område ";
	private string crashed = "Styrtet ";
	private string ParkedSuccessfully = "Parkeret ";
	private string youLoose = "Du tabte, prøv igen ";
	private string TimeUp = "Tiden er gået ";
	private string LevelCompleted = "Bane gennemført ";
	private string Area = "Område ";
	private string Level = "Bane ";
	/// <summary>
	/// Both the leading and the trailing space are copied along with the word, so this label
	/// carries its own padding on each side.
	/// </summary>
	private string TiltControl = " Vippestyring ";
	private string TouchControl = " Berøringsstyring ";
	private string selectLevel = " Vælg bane ";
	private string HelpText_1 = "Hold for at accelerere køretøjet";
	private string HelpText_2 = "Vip enheden for at styre til venstre og højre";
	private string HelpText_3 = "Skift gear for at køre frem eller bak";
	private string HelpText_4 = "Hjælp til berøringsstyring";
	private string HelpText_5 = "Hold for bakspejl";
	private string HelpText_6 = "Hold for at bremse";
	private string HelpText_7 = "Tryk på knappen for at styre til venstre og højre";
	/// <summary>
	/// The letter gaps, and the double space between the words, are part of the string itself, so
	/// they appear wherever the value is shown.
	/// </summary>
	private string Pause_String = "S p i l  p a u s e t";
	private string GameOver = "S p i l l e t  e r  s l u t";
	private string selectLanguage = "Vælg  sprog";
	/// <summary>
	/// This differs from the static BEST_TIME only by its trailing space. The two are copied into
	/// separate ConstantStrings fields, so changing one leaves the other as it is; the same holds
	/// for TimeTaken and TIME_TAKEN.
	/// </summary>
	private string BestTime = "Bedste tid ";
	private string TimeTaken = "Brugt tid ";

	#region GameEnd Menu
	/// <summary>
	/// Unity does not save static fields, so these values come from their initializers or from code
	/// that assigns them at runtime. A static is shared by every instance, so such an assignment
	/// changes what every later setLangStrings call copies.
	/// </summary>
	[System.NonSerialized]
	public static string WINNER = "Vinder";
	[System.NonSerialized]
	public static string LOOSER = "-DU TABTE-";
	[System.NonSerialized]
	public static string FIRST_PLACE = "1. plads";
	[System.NonSerialized]
	public static string SECOND_PLACE = "2. plads";
	[System.NonSerialized]
	public static string THIRD_PLACE = "3. plads";
	[System.NonSerialized]
	public static string TRY_NEXT_TIME = "Prøv igen, du kan godt !";
	[System.NonSerialized]
	public static string RETRY = "Prøv igen";
	[System.NonSerialized]
	public static string RESUME = "Fortsæt";
	[System.NonSerialized]
	public static string RESTART = "Genstart";
	[System.NonSerialized]
	public static string NEXT_LEVEL = "Næste bane";
	[System.NonSerialized]
	public static string MAIN_MENU = "Hovedmenu";
	[System.NonSerialized]
	public static string PAUSED = "Pause";
	[System.NonSerialized]
	public static string SPEED = "Fart";
	[System.NonSerialized]
	public static string KM_HR = "km/t";
	[System.NonSerialized]
	public static string POSITION = "Pos";
	[System.NonSerialized]
	public static string LAP = "Omgang";
	[System.NonSerialized]
	public static string TOUCH_TO_START = "Tryk for at starte";
	#endregion
	#region level Data
	[System.NonSerialized]
	public static string LEVEL_LOCKED = "Banen er låst!";
	/// <summary>
	/// The \n breaks the text onto a second line. UNLOCK_PREVIOUS carries nearly the same words but
	/// breaks one word later, so the two give different layouts and are not interchangeable.
	/// </summary>
	[System.NonSerialized]
	public static string COMPLETE_PREVIOUS = "Gennemfør tidligere baner for\n at låse denne bane op.";
	[System.NonSerialized]
	public static string STAGE_UNREVEALED = "Banen er skjult!";
	[System.NonSerialized]
	public static string UNLOCK_PREVIOUS = "Gennemfør tidligere baner for at låse \ndenne bane op.";
	[System.NonSerialized]
	public static string TIME_TAKEN = "Brugt tid";
	[System.NonSerialized]
	public static string BEST_TIME = "Bedste tid";
	[System.NonSerialized]
	public static string PREVIOUS_BEST_TIME = "Tidligere bedste tid";
	[System.NonSerialized]
	public static string LAP_COUNT = "Antal omgange";
	[System.NonSerialized]
	public static string WRONG_WAY = "Forkert vej";
	[System.NonSerialized]
	public static string LOADING = "Indlæser";
	[System.NonSerialized]
	public static string CRASH_COUNT = "Antal styrt";
	[System.NonSerialized]
	public static string OVERTAKE_COUNT = "Antal overhalinger";
	[System.NonSerialized]
	public static string ENEMIES_CRASHED = "Fjender styrtet";
	[System.NonSerialized]
	public static string NUMBER_ONE_DURATION = "Tid som nummer et";
	[System.NonSerialized]
	public static string SKID_DURATION = "Skridtid";
	[System.NonSerialized]
	public static string SEC = "Sek";
	[System.NonSerialized]
	public static string TOTAL_STATISTICS = "Samlet statistik";
	#endregion

	/// <summary>
	/// Sets the display name variables of ConstantString class .
	/// </summary>
	public virtual void setLangStrings()
	{
		// Each line copies a string reference. C# strings are immutable, so a later change to a
		// ConstantStrings field never alters this table, and a second call simply restores the
		// Danish values. Until some table's setLangStrings runs, ConstantStrings keeps whatever it
		// held before.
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
		// From here on the names are unqualified. Inside this class, WINNER and the names after it
		// resolve to this class's own static fields, not to the ConstantStrings fields of the same
		// name, so each line copies the Danish value across.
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
		// A text added to the tables must also get its own line here, and in every other language
		// class. A field that is left out keeps the previous language's value after the switch.
		ConstantStrings.TOTAL_STATISTICS = TOTAL_STATISTICS;
	}
}
