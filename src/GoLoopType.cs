/// <summary>
/// RestartFromBeginning is zero, the default; PingPong is 1.
/// </summary>
public enum GoLoopType
{
	RestartFromBeginning = 0, /*!< once the tween has reached the end it will start over from the beginning */
	PingPong /*!< once the tween has reached the end it will reverse and play back to the beginning */
}
