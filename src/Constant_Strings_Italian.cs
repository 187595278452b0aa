/*
 * Provides the Italian display strings and copies them into ConstantStrings through
 * setLangStrings, in the same way as the French and German components. Unlike those two, its
 * end-of-race texts are public instance fields rather than static ones. Unity serializes public
 * instance fields, so values saved with the component in a scene or prefab replace the
 * initializers here. setLangStrings copies whatever the component holds at call time. The level
 * data strings stay static and are shared by every instance.
 */
using UnityEngine;
[System.Serializable]
public class Constant_Strings_Italian : MonoBehaviour {
	
	/// <summary>
	/// Several of these strings end in two spaces, and both spaces are copied into ConstantStrings
	/// as they stand.
	/// </summary>
	private string SelectArea = "selezionare zona  ";
	private string crashed = "Crashed ";
	private string ParkedSuccessfully = "parcheggiato con successo  ";
	private string youLoose = "voi sciolto provare di nuovo  ";
	
	private string TimeUp = "TimeUp ";
	
	private string LevelCompleted = "livello completato  ";
	
	private string Area = "zona  ";
	private string Level = "livello  ";
	private string TiltControl = " Tilt controllo  ";
	
	private string TouchControl = " toccare  controllo  ";
	
	private string selectLevel = " selezionare livello  ";
	
	/// <summary>
	/// The private help lines are not serialized, so only editing these initializers changes them,
	/// unlike the public fields below.
	/// </summary>
	private string HelpText_1 = "Tenere per accelerare il veicolo";
    private string HelpText_2 = "inclinazione la tua dispositivo a sterzare sinistra e Destra";
    private string HelpText_3 = "Cambia Gare a spostare avanti o Reverse ";
    private string HelpText_4 = "toccare controlli Aiuto ";
    private string HelpText_5 = "Mantenete la posizione per Vista posteriore";
    private string HelpText_6 = "tenere a applicare Fren";
    private string HelpText_7 = "toccare pulsante a orientare sinistra e diritto ";
    
	private string Pause_String = "gioco pausa ";
	
	private string GameOver = "gioco oltre ";
	
	
	private string selectLanguage = "selezionare lingua ";
	
	
	private string BestTime = "migliore tempo  ";
	private string TimeTaken = "tempo preso ";
	
	
	/// <summary>
	/// Because these fields are serialized, changing an initializer here does not update a
	/// component already saved in a scene. Its stored value still wins, and that value can be
	/// edited in the Inspector.
	/// </summary>
	public string WINNER = "Vincitore";
	public string LOOSER = "-Si Perde-";
	public string FIRST_PLACE = "1 ° Posto";
	public string SECOND_PLACE = "2 ° Posto";
	public string THIRD_PLACE = "3 ° Posto";
	/// <summary>
	/// The \n in TRY_NEXT_TIME and MAIN_MENU breaks each text into two lines. The break travels
	/// into ConstantStrings with the rest of the value.
	/// </summary>
	public string TRY_NEXT_TIME = "Riprova Si\n può fare";
	public string RETRY = "Riprova";
	public string RESUME = "Riprendere";
	public string RESTART = "Ripartire";
	public string NEXT_LEVEL = "livello successivo";
	public string MAIN_MENU = "Schermata \nPrincipale";
	public string PAUSED = "In pausa";
	public string SPEED = "Velocità";
	public string KM_HR = "km/ora";
	public string POSITION = string.Empty;
	public string LAP = "Giro";
	public string TOUCH_TO_START = "Toccare per avviare";

    #region level Data
    /// <summary>
    /// Unlike the group above, these stay static, so one value is shared by all Italian components
    /// and the Inspector does not store it.
    /// </summary>
    [System.NonSerialized]
    public static string LEVEL_LOCKED = "stage bloccato!";
    [System.NonSerialized]
    public static string COMPLETE_PREVIOUS = "completare le fasi precedenti per \nsbloccare questa fase.";
    [System.NonSerialized]
    public static string STAGE_UNREVEALED = "fase unrevealed!";
    [System.NonSerialized]
    public static string UNLOCK_PREVIOUS = "sbloccare fase precedente a rivelare \nquesta fase.";
    [System.NonSerialized]
    public static string TIME_TAKEN = "tempo impiegato";
    [System.NonSerialized]
    public static string BEST_TIME = "miglior tempo";
    [System.NonSerialized]
    public static string PREVIOUS_BEST_TIME = "Precedente miglior tempo";
    [System.NonSerialized]
    public static string LAP_COUNT = "count lap";
    [System.NonSerialized]
    public static string WRONG_WAY = "direzione sbagliata";
    [System.NonSerialized]
    public static string LOADING = "caricamento";
    [System.NonSerialized]
    public static string CRASH_COUNT = "conteggio incidente";
    [System.NonSerialized]
    public static string OVERTAKE_COUNT = "sorpassare conteggio";
    [System.NonSerialized]
    public static string ENEMIES_CRASHED = "i nemici si è schiantato";
    [System.NonSerialized]
    public static string NUMBER_ONE_DURATION = "il numero uno della durata";
    [System.NonSerialized]
    public static string SKID_DURATION = "durata skidn";
    [System.NonSerialized]
    public static string SEC = "secondo";
    [System.NonSerialized]
    public static string TOTAL_STATISTICS = "statistiche";
    #endregion
	
	// Copy this language's strings into the static ConstantStrings fields,
	// so all the strings in the game change at once instead of changing
	// each individual gameobject's text component.
	public virtual void setLangStrings()
	{
		
		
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
		
		// this.WINNER reads the instance field, so two Italian components in a scene can hold
		// different end-of-race texts. Whichever one runs setLangStrings last decides what
		// ConstantStrings shows.
		ConstantStrings.WINNER = this.WINNER;
		ConstantStrings.LOOSER = this.LOOSER;
		ConstantStrings.FIRST_PLACE = this.FIRST_PLACE;
		ConstantStrings.SECOND_PLACE = this.SECOND_PLACE;
		ConstantStrings.THIRD_PLACE = this.THIRD_PLACE;
		ConstantStrings.TRY_NEXT_TIME = this.TRY_NEXT_TIME;
		ConstantStrings.RETRY = this.RETRY;
		ConstantStrings.RESUME = this.RESUME;
		ConstantStrings.RESTART = this.RESTART;
		ConstantStrings.NEXT_LEVEL = this.NEXT_LEVEL;
		ConstantStrings.MAIN_MENU = this.MAIN_MENU;
		ConstantStrings.PAUSED = this.PAUSED;
		ConstantStrings.SPEED = this.SPEED;
		ConstantStrings.KM_HR = this.KM_HR;
		ConstantStrings.POSITION = this.POSITION;
		ConstantStrings.LAP = this.LAP;
		ConstantStrings.TOUCH_TO_START = this.TOUCH_TO_START;
        #region level Data
        // These lines need no this. because the level data fields are static, and the names
        // resolve to this class's own statics rather than to ConstantStrings.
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
