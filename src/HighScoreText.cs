/*
 * Shows the stored high score for whichever of the four game scenes is loaded, and refreshes it
 * each time the object is enabled.
 */
using UnityEngine;

public class HighScoreText : MonoBehaviour 
{
	tk2dTextMesh txt;
	
	void Awake()
	{
		txt = GetComponent<tk2dTextMesh>();
	}
	
	void OnEnable() 
	{
		if (Application.loadedLevelName == "Barritas")
			txt.text = "HIGH SCORE: " + ApplicationManager.HighscoreBarritas;
		else if (Application.loadedLevelName == "Pinguinos")
			txt.text = "HIGH SCORE: " + ApplicationManager.HighscorePinguinos;
		else if (Application.loadedLevelName == "Chocorrol")
			txt.text = "HIGH SCORE: " + ApplicationManager.HighscoreChocorrol;
		else if (Application.loadedLevelName == "Skate")
			txt.text = "HIGH SCORE: " + ApplicationManager.HighscoreSkate;

		// Commit pushes the new text into the tk2d mesh.
		txt.Commit();
	}
}
