/*
 * Internal enum naming the three mouse buttons, valued left 0, right 1, middle 2.
 */
namespace CameraController {
	
	internal enum MouseButtonDown
	{
		MBD_LEFT = 0,
		MBD_RIGHT,
		MBD_MIDDLE
	};
}
