using UnityEngine;

public class TextFormatter : MonoBehaviour {

	public static string FormatScore(int score) {
		string output = score.ToString();
		return output;
	}

	public static string FormatGansipoints(int gansipoints) {
		string output = gansipoints.ToString();
		return output;
	}

	public static string FormatTicketsToGansito(int ticketsToGansito) {
		// Shown as a count out of 10, the tickets needed for the Skate world.
		string output = ticketsToGansito.ToString() + "/10";
		return output;
	}


}
