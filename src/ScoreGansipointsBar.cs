using UnityEngine;

/// <summary>
/// Texts of the run's score, the points and the Skate tickets.
/// </summary>
public class ScoreGansipointsBar : MonoBehaviour
{
	public static ScoreGansipointsBar instance;

	public tk2dTextMesh score;
	public tk2dTextMesh gansipoints;
	public tk2dTextMesh ticketsToGansito;

	void Start()
	{
		// Registers itself at Start, as HealthBar does.
		instance = this;
		GameManager.scoreGansipointsBar = this;
		SetGansipoints(ApplicationManager.Gansipoints);
		SetTicketsToGansito(ApplicationManager.TicketsToGansito);
	}

	public void SetScore(int value)
	{
		score.text = TextFormatter.FormatScore(value);
		score.Commit();
	}

	public void SetGansipoints(int value)
	{
		gansipoints.text = TextFormatter.FormatGansipoints(value);
		gansipoints.Commit();
	}

	public void SetTicketsToGansito(int value)
	{
		ticketsToGansito.text = TextFormatter.FormatTicketsToGansito(value);
		ticketsToGansito.Commit();
	}
}
