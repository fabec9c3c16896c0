using UnityEngine;

/// <summary>
/// Keeps the save across scenes: points, progress, Skate tickets and high scores, loaded when it
/// wakes and written by Save.
/// </summary>
public class ApplicationManager : MonoBehaviour
{
	public static ApplicationManager instance;

	public static int Gansipoints;
	public static int Progress;
	public static int TicketsToGansito;
	public static int HighscoreBarritas;
	public static int HighscorePinguinos;
	public static int HighscoreChocorrol;
	public static int HighscoreSkate;

	/// <summary>
	/// The world chosen on the selector; not saved.
	/// </summary>
	public static string levelSelected;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);

		Gansipoints = PlayerPrefs.GetInt("Gansipoints");
		Progress = PlayerPrefs.GetInt("Progress");
		TicketsToGansito = PlayerPrefs.GetInt("TicketsToGansito");
		HighscoreBarritas = PlayerPrefs.GetInt("HighscoreBarritas");
		HighscorePinguinos = PlayerPrefs.GetInt("HighscorePinguinos");
		HighscoreChocorrol = PlayerPrefs.GetInt("HighscoreChocorrol");
		HighscoreSkate = PlayerPrefs.GetInt("HighscoreSkate");
	}

	public void Save()
	{
		PlayerPrefs.SetInt("Gansipoints", Gansipoints);
		PlayerPrefs.SetInt("Progress", Progress);
		PlayerPrefs.SetInt("TicketsToGansito", TicketsToGansito);
		PlayerPrefs.SetInt("HighscoreBarritas", HighscoreBarritas);
		PlayerPrefs.SetInt("HighscorePinguinos", HighscorePinguinos);
		PlayerPrefs.SetInt("HighscoreChocorrol", HighscoreChocorrol);
		PlayerPrefs.SetInt("HighscoreSkate", HighscoreSkate);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Puts every saved value back to 0 and saves.
	/// </summary>
	public void DeleteSave()
	{
		Gansipoints = 0;
		Progress = 0;
		TicketsToGansito = 0;
		HighscoreBarritas = 0;
		HighscorePinguinos = 0;
		HighscoreChocorrol = 0;
		HighscoreSkate = 0;
		Save();
	}
}
