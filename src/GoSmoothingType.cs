/// <summary>
/// Interpolation choice between Lerp at 0 and Slerp at 1.
/// </summary>
public enum GoSmoothingType
{
	Lerp = 0,
	Slerp = 1
}
