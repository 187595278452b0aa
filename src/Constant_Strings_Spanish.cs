using UnityEngine;

/// <summary>
/// Spanish language table. Its texts reach the screen only through setLangStrings, which copies them
/// into the shared ConstantStrings fields.
/// </summary>
[System.Serializable]
public class Constant_Strings_Spanish : MonoBehaviour {

	/// <summary>
	/// These private fields have no SerializeField, so Unity does not serialize them and they
	/// cannot be set from the Inspector. The initializer text here is exactly what setLangStrings
	/// copies.
	/// </summary>
	private string SelectArea = "Seleccionar zona ";
	private string crashed = "Estrellado ";
	private string ParkedSuccessfully = "Aparcado con éxito ";
	private string youLoose = "Has perdido, inténtalo de nuevo ";
	private string TimeUp = "Se acabó el tiempo ";
	private string LevelCompleted = "Nivel completado ";
	/// <summary>
	/// The trailing space is copied as part of the value. Removing it changes the spacing of any
	/// text joined after this label.
	/// </summary>
	private string Area = "Zona ";
	private string Level = "Nivel ";
	private string TiltControl = " Control por inclinación ";
	private string TouchControl = " Control táctil ";
	private string selectLevel = " Seleccionar nivel ";
	private string HelpText_1 = "Mantén pulsado para acelerar el vehículo";
	private string HelpText_2 = "Inclina tu dispositivo para girar a izquierda y derecha";
	private string HelpText_3 = "Cambia de marcha para avanzar o retroceder";
	private string HelpText_4 = "Ayuda de controles táctiles";
	private string HelpText_5 = "Mantén pulsado para la vista trasera";
	private string HelpText_6 = "Mantén pulsado para frenar";
	private string HelpText_7 = "Toca el botón para girar a izquierda y derecha";
	/// <summary>
	/// Letters are separated by one space and words by two. This spacing is the displayed form, so
	/// a replacement text must be spaced the same way by hand.
	/// </summary>
	private string Pause_String = "J u e g o  e n  p a u s a";
	private string GameOver = "F i n  d e l  j u e g o";
	private string selectLanguage = "Seleccionar  idioma";
	private string BestTime = "Mejor tiempo ";
	private string TimeTaken = "Tiempo empleado ";

	#region GameEnd Menu
	/// <summary>
	/// Unity does not serialize static fields, so these values come only from their initializers
	/// and are shared by all instances of this class. Assigning one of them elsewhere changes what
	/// every later setLangStrings call copies.
	/// </summary>
	[System.NonSerialized]
	public static string WINNER = "Ganador";
	[System.NonSerialized]
	public static string LOOSER = "-HAS PERDIDO-";
	[System.NonSerialized]
	public static string FIRST_PLACE = "1er puesto";
	[System.NonSerialized]
	public static string SECOND_PLACE = "2º puesto";
	[System.NonSerialized]
	public static string THIRD_PLACE = "3er puesto";
	[System.NonSerialized]
	public static string TRY_NEXT_TIME = "¡Inténtalo de nuevo, tú puedes!";
	[System.NonSerialized]
	public static string RETRY = "Reintentar";
	[System.NonSerialized]
	public static string RESUME = "Continuar";
	[System.NonSerialized]
	public static string RESTART = "Reiniciar";
	[System.NonSerialized]
	public static string NEXT_LEVEL = "Siguiente nivel";
	[System.NonSerialized]
	public static string MAIN_MENU = "Pantalla principal";
	[System.NonSerialized]
	public static string PAUSED = "En pausa";
	[System.NonSerialized]
	public static string SPEED = "Velocidad";
	[System.NonSerialized]
	public static string KM_HR = "km/h";
	[System.NonSerialized]
	public static string POSITION = "Pos";
	[System.NonSerialized]
	public static string LAP = "Vuelta";
	[System.NonSerialized]
	public static string TOUCH_TO_START = "Toca para empezar";
	#endregion
	#region level Data
	[System.NonSerialized]
	public static string LEVEL_LOCKED = "¡Nivel bloqueado!";
	/// <summary>
	/// The \n is an embedded line break with a space after it. UNLOCK_PREVIOUS keeps its space
	/// before the break, so the two messages wrap at different places.
	/// </summary>
	[System.NonSerialized]
	public static string COMPLETE_PREVIOUS = "Completa los niveles anteriores para\n desbloquear este nivel.";
	[System.NonSerialized]
	public static string STAGE_UNREVEALED = "¡Fase no revelada!";
	[System.NonSerialized]
	public static string UNLOCK_PREVIOUS = "Completa los niveles anteriores para desbloquear \neste nivel.";
	[System.NonSerialized]
	public static string TIME_TAKEN = "Tiempo empleado";
	[System.NonSerialized]
	public static string BEST_TIME = "Mejor tiempo";
	[System.NonSerialized]
	public static string PREVIOUS_BEST_TIME = "Mejor tiempo anterior";
	[System.NonSerialized]
	public static string LAP_COUNT = "Número de vueltas";
	[System.NonSerialized]
	public static string WRONG_WAY = "Sentido contrario";
	[System.NonSerialized]
	public static string LOADING = "Cargando";
	[System.NonSerialized]
	public static string CRASH_COUNT = "Choques";
	[System.NonSerialized]
	public static string OVERTAKE_COUNT = "Adelantamientos";
	[System.NonSerialized]
	public static string ENEMIES_CRASHED = "Enemigos estrellados";
	[System.NonSerialized]
	public static string NUMBER_ONE_DURATION = "Tiempo en primer lugar";
	[System.NonSerialized]
	public static string SKID_DURATION = "Tiempo derrapando";
	[System.NonSerialized]
	public static string SEC = "Seg";
	[System.NonSerialized]
	public static string TOTAL_STATISTICS = "Estadísticas totales";
	#endregion

	/// <summary>
	/// Sets the display name variables of ConstantString class .
	/// </summary>
	public virtual void setLangStrings()
	{
		// These are independent reference assignments into shared static fields, so their order
		// does not matter. Whichever language calls setLangStrings last decides the text
		// throughout. A field not assigned here keeps the previously applied language's text.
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
		// These unqualified names resolve to this class's own statics rather than to the
		// ConstantStrings fields of the same name. Hence the left side must stay qualified.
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
		ConstantStrings.TOTAL_STATISTICS = TOTAL_STATISTICS;
	}
}
