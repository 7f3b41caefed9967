/// <summary>
/// Look-at targets: none, the next path node, or a target transform.
/// </summary>
public enum GoLookAtType
{
    None = 0,
    NextPathNode,
    TargetTransform
}
