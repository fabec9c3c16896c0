using UnityEngine;

/// <summary>
/// Runs one world scene: the power-up store or a direct start, saving, and the end of the run.
/// </summary>
public class GameManager : MonoBehaviour
{
	public enum GameState { PreGameMenu, Playing }

	public static GameManager instance;
	public static Character mainCharacter;
	public static HealthBar healthBar;
	public static ScoreGansipointsBar scoreGansipointsBar;
	public static GameState currentGameState;
	public static int starsObtained;
	/// <summary>
	/// The store item bought for the next run, 1 to 3; 0 for none.
	/// </summary>
	public static int itemSelected;
	/// <summary>
	/// Set before a world loads to open its power-up store first.
	/// </summary>
	public static bool startWithStore;

	public GameObject PopupPause;
	public GameObject Pause;
	public GameObject PopupPowerupStore;
	public GameObject PopupEndGame;

	void Awake()
	{
		// Statics outlive the scene, so the run's values start again here.
		instance = this;
		currentGameState = GameState.PreGameMenu;
		starsObtained = 0;
	}

	void Start()
	{
		if (startWithStore)
		{
			startWithStore = false;
			PopupPowerupStore.SetActive(true);
			Pause.SetActive(false);
		}
		else
			StartGame();
	}

	/// <summary>
	/// Starts the run; item N gives N dashes, the first one ready at once.
	/// </summary>
	public void StartGame()
	{
		currentGameState = GameState.Playing;
		mainCharacter.boughtDashes = itemSelected;
		if (itemSelected > 0)
			mainCharacter.powerup = 100;
		itemSelected = 0;
	}

	public void SetAmbientMusic()
	{
		switch (Application.loadedLevelName)
		{
		case "Barritas":
			AudioManager.instance.ChangeMusic(MusicTracks.BarritasAmbiente);
			break;
		case "Pinguinos":
			AudioManager.instance.ChangeMusic(MusicTracks.PinguinosAmbiente);
			break;
		case "Chocorrol":
			AudioManager.instance.ChangeMusic(MusicTracks.ChocorrolesAmbiente);
			break;
		case "Skate":
			AudioManager.instance.ChangeMusic(MusicTracks.SkateAmbiente);
			break;
		}
	}

	/// <summary>
	/// Raises the loaded world's high score to this run's score, then saves.
	/// </summary>
	public void Save()
	{
		int score = mainCharacter.score;
		switch (Application.loadedLevelName)
		{
		case "Barritas":
			if (score > ApplicationManager.HighscoreBarritas)
				ApplicationManager.HighscoreBarritas = score;
			break;
		case "Pinguinos":
			if (score > ApplicationManager.HighscorePinguinos)
				ApplicationManager.HighscorePinguinos = score;
			break;
		case "Chocorrol":
			if (score > ApplicationManager.HighscoreChocorrol)
				ApplicationManager.HighscoreChocorrol = score;
			break;
		case "Skate":
			if (score > ApplicationManager.HighscoreSkate)
				ApplicationManager.HighscoreSkate = score;
			break;
		}
		ApplicationManager.instance.Save();
	}

	/// <summary>
	/// Called once when the character dies: a star for every 5 fragments, at most 3; three stars
	/// open the next world. The end popup shows 2 seconds later.
	/// </summary>
	public void EndGame()
	{
		starsObtained = Mathf.Min(mainCharacter.levelCompletionFragments / 5, 3);
		if (starsObtained == 3)
		{
			if (Application.loadedLevelName == "Barritas" && ApplicationManager.Progress < 1)
				ApplicationManager.Progress = 1;
			if (Application.loadedLevelName == "Pinguinos" && ApplicationManager.Progress < 3)
				ApplicationManager.Progress = 3;
		}
		Invoke("ShowEndGame", 2);
	}

	void ShowEndGame()
	{
		Pause.SetActive(false);
		PopupEndGame.SetActive(true);
	}
}
