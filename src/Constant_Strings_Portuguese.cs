/*
 * Keeps the Portuguese texts of the game and, each time setLangStrings is invoked, assigns them to
 * the ConstantStrings fields with the same names. The table splits into private instance fields,
 * set only by their initializers, and public static fields that code elsewhere can also read or
 * replace. All four language tables target the same ConstantStrings fields, so switching language
 * means calling the chosen table's setLangStrings after any other, because the last call's values
 * are the ones that stay.
 */
using UnityEngine;

/// <summary>
/// Portuguese language table. Its texts reach the screen only through setLangStrings, which copies them
/// into the shared ConstantStrings fields.
/// </summary>
[System.Serializable]
public class Constant_Strings_Portuguese : MonoBehaviour {

	/// <summary>
	/// Being private and without SerializeField, these fields are not saved with the scene and do
	/// not appear in the Inspector. Their text comes only from the initializers, and setLangStrings
	/// is the only code that reads them. Like several others, this value ends with a space that
	/// remains part of it.
	/// </summary>
	private string SelectArea = "Selecionar área ";
	private string crashed = "Bateu ";
	private string ParkedSuccessfully = "Estacionado com sucesso ";
	private string youLoose = "Você perdeu, tente novamente ";
	private string TimeUp = "Tempo esgotado ";
	private string LevelCompleted = "Nível concluído ";
	private string Area = "Área ";
	private string Level = "Nível ";
	/// <summary>
	/// The leading and trailing spaces are carried into ConstantStrings along with the words, so
	/// the label comes already padded.
	/// </summary>
	private string TiltControl = " Controle por inclinação ";
	private string TouchControl = " Controle por toque ";
	private string selectLevel = " Selecionar nível ";
	private string HelpText_1 = "Segure para acelerar o veículo";
	private string HelpText_2 = "Incline o aparelho para virar à esquerda e à direita";
	private string HelpText_3 = "Troque a marcha para ir para frente ou para trás";
	private string HelpText_4 = "Ajuda dos controles de toque";
	private string HelpText_5 = "Segure para a visão traseira";
	private string HelpText_6 = "Segure para frear";
	private string HelpText_7 = "Toque no botão para virar à esquerda e à direita";
	/// <summary>
	/// The letter gaps, and the double space between the two words, are stored in the value and so
	/// appear wherever it is shown.
	/// </summary>
	private string Pause_String = "J o g o  p a u s a d o";
	private string GameOver = "F i m  d e  j o g o";
	private string selectLanguage = "Selecionar  idioma";
	/// <summary>
	/// The static BEST_TIME holds the same words without the trailing space. Each fills its own
	/// ConstantStrings field, so editing either leaves the other as it was, and TimeTaken with
	/// TIME_TAKEN behave the same way.
	/// </summary>
	private string BestTime = "Melhor tempo ";
	private string TimeTaken = "Tempo gasto ";

	#region GameEnd Menu
	/// <summary>
	/// Static fields are outside Unity serialization, so these texts come from the initializers or
	/// from code that sets them while running. One copy is shared by all instances, so reassigning
	/// it changes every later setLangStrings result.
	/// </summary>
	[System.NonSerialized]
	public static string WINNER = "Vencedor";
	[System.NonSerialized]
	public static string LOOSER = "-VOCÊ PERDEU-";
	[System.NonSerialized]
	public static string FIRST_PLACE = "1º lugar";
	[System.NonSerialized]
	public static string SECOND_PLACE = "2º lugar";
	[System.NonSerialized]
	public static string THIRD_PLACE = "3º lugar";
	[System.NonSerialized]
	public static string TRY_NEXT_TIME = "Tente de novo, você consegue !";
	[System.NonSerialized]
	public static string RETRY = "Tentar de novo";
	[System.NonSerialized]
	public static string RESUME = "Continuar";
	[System.NonSerialized]
	public static string RESTART = "Reiniciar";
	[System.NonSerialized]
	public static string NEXT_LEVEL = "Próximo nível";
	[System.NonSerialized]
	public static string MAIN_MENU = "Tela principal";
	[System.NonSerialized]
	public static string PAUSED = "Pausado";
	[System.NonSerialized]
	public static string SPEED = "Velocidade";
	[System.NonSerialized]
	public static string KM_HR = "km/h";
	[System.NonSerialized]
	public static string POSITION = "Pos";
	[System.NonSerialized]
	public static string LAP = "Volta";
	[System.NonSerialized]
	public static string TOUCH_TO_START = "Toque para começar";
	#endregion
	#region level Data
	[System.NonSerialized]
	public static string LEVEL_LOCKED = "Nível bloqueado!";
	/// <summary>
	/// The \n moves the rest of the sentence to a new line starting with a space. UNLOCK_PREVIOUS
	/// breaks one word later with the space before the \n, so the two do not lay out alike.
	/// </summary>
	[System.NonSerialized]
	public static string COMPLETE_PREVIOUS = "Complete os níveis anteriores para\n desbloquear este nível.";
	[System.NonSerialized]
	public static string STAGE_UNREVEALED = "Fase não revelada!";
	[System.NonSerialized]
	public static string UNLOCK_PREVIOUS = "Complete os níveis anteriores para desbloquear \neste nível.";
	[System.NonSerialized]
	public static string TIME_TAKEN = "Tempo gasto";
	[System.NonSerialized]
	public static string BEST_TIME = "Melhor tempo";
	[System.NonSerialized]
	public static string PREVIOUS_BEST_TIME = "Melhor tempo anterior";
	[System.NonSerialized]
	public static string LAP_COUNT = "Número de voltas";
	[System.NonSerialized]
	public static string WRONG_WAY = "Contramão";
	[System.NonSerialized]
	public static string LOADING = "Carregando";
	[System.NonSerialized]
	public static string CRASH_COUNT = "Batidas";
	[System.NonSerialized]
	public static string OVERTAKE_COUNT = "Ultrapassagens";
	[System.NonSerialized]
	public static string ENEMIES_CRASHED = "Inimigos batidos";
	[System.NonSerialized]
	public static string NUMBER_ONE_DURATION = "Tempo em primeiro";
	[System.NonSerialized]
	public static string SKID_DURATION = "Tempo derrapando";
	[System.NonSerialized]
	public static string SEC = "Seg";
	[System.NonSerialized]
	public static string TOTAL_STATISTICS = "Estatísticas totais";
	#endregion

	/// <summary>
	/// Sets the display name variables of ConstantString class .
	/// </summary>
	public virtual void setLangStrings()
	{
		// Each assignment hands over a reference to an immutable string, so later writes to
		// ConstantStrings never reach back into this table. A repeated call simply restores the
		// Portuguese texts. Until a table's setLangStrings runs, ConstantStrings keeps what it
		// already held.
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
		// Without a class prefix, names such as WINNER resolve to this class's own static fields
		// rather than to ConstantStrings, so each line passes the Portuguese value along.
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
		// This ends the copy. A text added to the tables needs a line here and in every other
		// language class, otherwise its ConstantStrings field stays in the previous language.
		ConstantStrings.TOTAL_STATISTICS = TOTAL_STATISTICS;
	}
}
