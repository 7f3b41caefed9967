public enum GoTweenState
{
    /// <summary>
    /// Running is zero, so a new field reads as Running. Later states are 1 to 3.
    /// </summary>
    Running = 0,
    Paused,		//!< Paused
    Complete,	//!< Complete. will only be used when the tween has completed and no one has taken ownership of it
    Destroyed	//!< Destroyed. the internal tween has been destroyed and cant be used anymore
}
