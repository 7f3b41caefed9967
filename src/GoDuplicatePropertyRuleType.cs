/// <summary>
/// Three-valued enum, None being zero, naming how a duplicate property is handled.
/// </summary>
public enum GoDuplicatePropertyRuleType
{
	None = 0,
	RemoveRunningProperty,
	DontAddCurrentProperty
}
