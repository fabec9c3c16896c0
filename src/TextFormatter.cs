/*
 * Turns counts into display strings; tickets get a fixed denominator, so 7 becomes "7/10".
 */
using UnityEngine;

public class TextFormatter : MonoBehaviour {

	public static string FormatScore(int score) {
		return score.ToString();
	}

	public static string FormatGansipoints(int gansipoints) {
		return gansipoints.ToString();
	}

	public static string FormatTicketsToGansito(int ticketsToGansito) {
		return ticketsToGansito.ToString() + "/10";
	}


}
