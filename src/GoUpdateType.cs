/// <summary>
/// Update-loop choices 0 to 3: Update, LateUpdate, FixedUpdate, and one independent of time scale.
/// </summary>
public enum GoUpdateType
{
    Update = 0,
    LateUpdate,
    FixedUpdate,
    TimeScaleIndependentUpdate
}
