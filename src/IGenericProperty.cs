/// <summary>
/// Contract for any object exposing a read-only string propertyName.
/// </summary>
public interface IGenericProperty
{
	string propertyName { get; }
}
