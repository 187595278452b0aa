/*
 * Supplies the German set of display strings and copies them into ConstantStrings on request,
 * matching the French component field for field. The private strings are fixed by their
 * initializers. The public static ones live once per class, and other code can read or reassign
 * them. Only a call to setLangStrings makes these texts reach ConstantStrings, and adding the
 * component to a scene runs no code of its own.
 */
using UnityEngine;

[System.Serializable]
public class Constant_Strings_German : MonoBehaviour {
	
	/// <summary>
	/// Trailing spaces survive the copy, so ConstantStrings.Level receives "Ebene " with the space
	/// at its end.
	/// </summary>
	private string SelectArea = "Selec t Bereich ";
	private string crashed = "Crashed ";
	private string ParkedSuccessfully = "Erfolgreich Geparkte ";
	private string youLoose = "Sie lose versuchen wieder ";
	
	private string TimeUp = "TimeUp ";
	
	private string LevelCompleted = "Ebene beendet ";
	
	private string Area = "Area ";
	private string Level = "Ebene ";
	private string TiltControl = " Tilt Kontrolle";
	
	private string TouchControl = " berühren Kontrolle ";
	
	private string selectLevel = " Selec t Niveau ";
	
	/// <summary>
	/// Each help line feeds the ConstantStrings field with the same name, so reordering these
	/// declarations changes nothing. Renaming one requires the matching assignment in
	/// setLangStrings to change too.
	/// </summary>
	private string HelpText_1 = "Halten Sie das Fahrzeug zu beschleunigen";
    private string HelpText_2 = "Neigung Ihre Gerät bis Zur steuern links und Richtig";
    private string HelpText_3 = "ändern Gare zu Bewegung vorwärts oder umge";
    private string HelpText_4 = "berühren Steuerung Hilfe";
    private string HelpText_5 = "Halten für Rückansicht";
    private string HelpText_6 = "halten bis Zur Sich Bewerben Bremsen";
    private string HelpText_7 = "berühren Taste zu steuern links und Recht";
    
	private string Pause_String = "Spiel angehalten ";
	
	private string GameOver = "Spiel   über";
	
	
	private string selectLanguage = "wählen Sprache";
	
	private string BestTime = "beste Zeit ";
	/// <summary>
	/// TimeTaken and the static TIME_TAKEN below are separate fields with different German wording,
	/// and each is copied to its own ConstantStrings field.
	/// </summary>
	private string TimeTaken = "Zeit Taken ";

    #region GameEnd Menu
    /// <summary>
    /// Each [System.NonSerialized] attribute applies only to the declaration directly after it,
    /// which is why every static field carries its own copy.
    /// </summary>
    [System.NonSerialized]
    public static string WINNER = "Gewinner";
    [System.NonSerialized]
    public static string LOOSER = "-Sie verlieren-";
    [System.NonSerialized] 
    public static string FIRST_PLACE = "1. Platz";
    [System.NonSerialized]
    public static string SECOND_PLACE = "2. Platz";
    [System.NonSerialized]
    public static string THIRD_PLACE = "3. Platz";
    [System.NonSerialized]
    public static string TRY_NEXT_TIME = "Versuchen Sie es erneut Sie es tun können";
    [System.NonSerialized]
    public static string RETRY = "Wiederholen";
    [System.NonSerialized]
    public static string RESUME = "Fortsetzen";
    [System.NonSerialized]
    public static string RESTART = "Wiederbeginn";
    [System.NonSerialized]
    public static string NEXT_LEVEL = "Nächste Stufe";
    [System.NonSerialized]
    public static string MAIN_MENU = "Hauptbildschirm";
    [System.NonSerialized]
    public static string PAUSED = "Pause";
    [System.NonSerialized]
    public static string SPEED = "Schnelle";
    [System.NonSerialized]
    public static string KM_HR = "km/st";
    [System.NonSerialized]
    public static string POSITION = string.Empty;
    [System.NonSerialized]
    public static string LAP = "Runde";
    [System.NonSerialized]
    public static string TOUCH_TO_START = "Tippen, um zu starten";
    #endregion
    #region level Data
    [System.NonSerialized]
    public static string LEVEL_LOCKED = "Bühne gesperrt!";
    [System.NonSerialized]
    public static string COMPLETE_PREVIOUS = "vervollständigen vorherigen Stufen, \ndiese Phase zu entsperren.";
    [System.NonSerialized]
    public static string STAGE_UNREVEALED = "Bühne unrevealed!";
    [System.NonSerialized]
    public static string UNLOCK_PREVIOUS = "entsperren vorherigen Stufe, diese \nPhase zu offenbaren.";
    [System.NonSerialized]
    public static string TIME_TAKEN = "Zeit";
    [System.NonSerialized]
    public static string BEST_TIME = "bestzeit";
    [System.NonSerialized]
    public static string PREVIOUS_BEST_TIME = "Vorherige Beste Zeit";
    [System.NonSerialized]
    public static string LAP_COUNT = "Rundenzähler";
    [System.NonSerialized]
    public static string WRONG_WAY = "falsche Weg";
    [System.NonSerialized]
    public static string LOADING = "Laden";
    [System.NonSerialized]
    public static string CRASH_COUNT = "Crash-Zählung";
    [System.NonSerialized]
    public static string OVERTAKE_COUNT = "überholen Zahl";
    [System.NonSerialized]
    public static string ENEMIES_CRASHED = "Feinde abgestürzt";
    [System.NonSerialized]
    public static string NUMBER_ONE_DURATION = "Nummer eins Dauer";
    [System.NonSerialized]
    public static string SKID_DURATION = "Rutschdauer";
    [System.NonSerialized]
    public static string SEC = "Sekunde";
    [System.NonSerialized]
    public static string TOTAL_STATISTICS = "Gesamtstatistiken";
    #endregion
	
	// Copy this language's strings into the static ConstantStrings fields,
	// so all the strings in the game change at once instead of changing
	// each individual gameobject's text component.
	public virtual void setLangStrings()
	{
		
		
		// The instance strings are read through this, so they come from the component the method
		// is called on. The static ones further down are shared by every Constant_Strings_German
		// component.
		ConstantStrings.SelectArea = this.SelectArea;
		ConstantStrings.crashed = this.crashed;
		ConstantStrings.ParkedSuccessfully = this.ParkedSuccessfully;
		ConstantStrings.youLoose = this.youLoose;
		
		ConstantStrings.TimeUp = this.TimeUp;
		
		ConstantStrings.LevelCompleted = this.LevelCompleted;
		
		
		ConstantStrings.HelpText_1 = this.HelpText_1;
										
		ConstantStrings.HelpText_2 = this.HelpText_2;
										
		ConstantStrings.HelpText_3 = this.HelpText_3;
										
		ConstantStrings.HelpText_4 = this.HelpText_4;
										
		ConstantStrings.HelpText_5 = this.HelpText_5;
										
		ConstantStrings.HelpText_6 = this.HelpText_6;
										
		ConstantStrings.HelpText_7 = this.HelpText_7;
		
		ConstantStrings.Pause_String = this.Pause_String;
		
		ConstantStrings.Area = this.Area;
		ConstantStrings.Level = this.Level;
		
		ConstantStrings.GameOver = this.GameOver;
		
		ConstantStrings.selectLanguage = this.selectLanguage;		
									
		ConstantStrings.BestTime = this.BestTime;
		ConstantStrings.TimeTaken = this.TimeTaken;
		ConstantStrings.TiltControl = this.TiltControl;
		ConstantStrings.TouchControl = this.TouchControl;
		ConstantStrings.selectLevel = this.selectLevel;
        #region GameEnd Menu
        // These right-hand names bind to this class's own static fields, not to ConstantStrings,
        // because an unqualified name inside a class is looked up among its own members first.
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
        #endregion
        #region level Data
        // The level data copy sits after the end-of-race group, but each line writes a different
        // field, so the result is the same in any order.
        ConstantStrings.LEVEL_LOCKED = LEVEL_LOCKED;
        ConstantStrings.COMPLETE_PREVIOUS = COMPLETE_PREVIOUS;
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
        ConstantStrings.TOTAL_STATISTICS = TOTAL_STATISTICS;
        ConstantStrings.STAGE_UNREVEALED = STAGE_UNREVEALED;
        ConstantStrings.UNLOCK_PREVIOUS = UNLOCK_PREVIOUS;
        #endregion
		
	}
	

}
