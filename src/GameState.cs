/*
 * Enum of game phases: none, selection started, or animating.
 */
using UnityEngine;
public enum GameState
{ 
	None = 0,
	SelectionStarted = 1,
	Animating = 2,
}
