// Plain stand-in for the third-party match-3 asset's ShapesManager: the game only reads its score.
// No board is played here; the score is what the host or a test sets.
using UnityEngine;

public class ShapesManager : MonoBehaviour
{
	public int score;
}
