/*
 * Holds the French text for the game's menus, help screens and race results, and pushes it into
 * the shared static fields of ConstantStrings when setLangStrings is called. The private strings
 * get their values from their initializers. The public static strings are one copy shared by every
 * instance of this class, and other code can reassign them before the copy runs. Nothing reaches
 * ConstantStrings until setLangStrings runs, because the class has no other method. The German and
 * Italian components write the same set of ConstantStrings fields, so whichever component's
 * setLangStrings ran last decides the text.
 */
using UnityEngine;

[System.Serializable]
public class Constant_Strings_French : MonoBehaviour {

	/// <summary>
	/// Display strings for this particular language
	/// </summary>

	private string SelectArea = "sélectionner région ";
	/// <summary>
	/// These private instance strings carry no serialization attribute, so Unity neither shows nor
	/// stores them in the Inspector, and the initializer text is exactly what setLangStrings
	/// copies.
	/// </summary>
	private string crashed = "Crashed ";
	private string ParkedSuccessfully = "Parked stationné ";
	private string youLoose = "vous en vrac essayer encore ";
	
	private string TimeUp = "TimeUp ";
	
	private string LevelCompleted = "niveau terminé ";
	
	private string Area = "région ";
	private string Level = "niveau ";
	/// <summary>
	/// The leading and trailing spaces in TiltControl, TouchControl and selectLevel belong to the
	/// values and are copied into ConstantStrings unchanged, so trimming them here changes the
	/// copied text.
	/// </summary>
	private string TiltControl = " Tilt contrôle ";
	
	private string TouchControl = " touchez contrôle ";
	
	private string selectLevel = " sélectionner niveau ";
	
	
	/// <summary>
	/// The seven help lines map one to one onto ConstantStrings.HelpText_1 through HelpText_7, and
	/// the number in each name is the only link between a line here and its target field.
	/// </summary>
	private string HelpText_1 = "Tenez pour accélérer le véhicule";
    private string HelpText_2 = "inclinaison votre dispositif à diriger gauche et Droite";
    private string HelpText_3 = "changement Courses à déménagement avant Or Reverse";
    private string HelpText_4 = "touchez contrôle aider";
    private string HelpText_5 = "Tenez Pour Vue arrière";
    private string HelpText_6 = "tenir à appliquer Freins";
    private string HelpText_7 = "Touch button to diriger gauche et droit";
    
    

	private string Pause_String = "jeu en pause";
	
	private string GameOver = "jeu surr";
	
	
	
	private string selectLanguage = " sélectionner la langue";
	
	
	/// <summary>
	/// BestTime and TimeTaken fill different ConstantStrings fields from the static BEST_TIME and
	/// TIME_TAKEN further down. Changing the wording of one leaves the other as it was.
	/// </summary>
	private string BestTime = "meilleur temps ";
	private string TimeTaken = "temps pris ";
	
	
	
	#region GameEnd Menu
	/// <summary>
	/// Static fields exist once for the whole class, not once per component, and Unity does not
	/// serialize them. setLangStrings reads them at the moment it runs, so any reassignment by
	/// other code before the call is what gets copied.
	/// </summary>
	[System.NonSerialized]
    public static string WINNER = "Lauréat";
    [System.NonSerialized]
    public static string LOOSER = "-Vous Perdez-";
    [System.NonSerialized]
    public static string FIRST_PLACE = "1ère Position";
    [System.NonSerialized]
    public static string SECOND_PLACE = "2ème Position";
    [System.NonSerialized]
    public static string THIRD_PLACE = "3ème Position";
    [System.NonSerialized]
    public static string TRY_NEXT_TIME = "Essayez de nouveau vous pouvez le faire";
    [System.NonSerialized]
    public static string RETRY = "Réessayer";
    [System.NonSerialized]
    public static string RESUME = "Continuent";
    [System.NonSerialized]
    public static string RESTART = "Redémarrer";
    [System.NonSerialized]
    public static string NEXT_LEVEL = "Prochain niveau";
    [System.NonSerialized]
    public static string MAIN_MENU = "écran principal";
    [System.NonSerialized]
    public static string PAUSED = "Pause";
    [System.NonSerialized]
    public static string SPEED = "Vitesse";
    [System.NonSerialized]
    public static string KM_HR = "km/h";
    [System.NonSerialized]
    public static string POSITION = string.Empty;
    [System.NonSerialized]
    public static string LAP = "Genoux";
    [System.NonSerialized]
    public static string TOUCH_TO_START = "Touchez pour commencer";
    #endregion
    #region level Data
    [System.NonSerialized]
    public static string LEVEL_LOCKED = "stade verrouillé!";
    [System.NonSerialized]
    public static string COMPLETE_PREVIOUS = "compléter les étapes précédentes \npour débloquer ce stade.";
    [System.NonSerialized]
    public static string STAGE_UNREVEALED = "stade non révélé!";
    [System.NonSerialized]
    public static string UNLOCK_PREVIOUS = "déverrouiller l'étape précédente pour \nrévéler ce stade.";
    [System.NonSerialized]
    public static string TIME_TAKEN = "temps pris";
    [System.NonSerialized]
    public static string BEST_TIME = "meilleur temps";
    [System.NonSerialized]
    public static string PREVIOUS_BEST_TIME = "Meilleur temps précédent";
    [System.NonSerialized]
    public static string LAP_COUNT = "nombre de tours";
    [System.NonSerialized]
    public static string WRONG_WAY = "mauvaise direction";
    [System.NonSerialized]
    public static string LOADING = "chargement";
    [System.NonSerialized]
    public static string CRASH_COUNT = "compte de l'accident";
    [System.NonSerialized]
    public static string OVERTAKE_COUNT = "dépasser comptage";
    [System.NonSerialized]
    public static string ENEMIES_CRASHED = "ennemis écrasés";
    [System.NonSerialized]
    public static string NUMBER_ONE_DURATION = "numéro un durée";
    [System.NonSerialized]
    public static string SKID_DURATION = "durée de dérapage";
    [System.NonSerialized]
    public static string SEC = "seconde";
    [System.NonSerialized]
    public static string TOTAL_STATISTICS = "statistiques totales";
    #endregion
	
	/// <summary>
	/// Sets the display name variables of ConstantString class .
	/// </summary>
	public virtual void setLangStrings()
	{
		
		
		// Each call overwrites every shared field listed here, so the table that ran most recently
		// decides the language. A ConstantStrings field missing from this list keeps the text of
		// whichever language set it before. A new string therefore has to be added to every
		// language table. The order of the assignments does not matter, because each one writes a
		// different field.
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
        // Inside this class these unqualified names resolve to its own static fields, so the
        // French static values are what ConstantStrings receives here.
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
        // STAGE_UNREVEALED and UNLOCK_PREVIOUS are declared near the top of the level data region
        // but copied last. Moving them within the method has no effect.
        ConstantStrings.STAGE_UNREVEALED = STAGE_UNREVEALED;
        ConstantStrings.UNLOCK_PREVIOUS = UNLOCK_PREVIOUS;
        #endregion
		
	}
		

}
