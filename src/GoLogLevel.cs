/// <summary>
/// Ordered log levels, from None at 0 up to Error at 3.
/// </summary>
public enum GoLogLevel
{
	None = 0,
	Info,
	Warn,
	Error
}
