/// <summary>
/// Spline kinds numbered 0 to 3: straight line, quadratic and cubic Bezier, Catmull-Rom.
/// </summary>
public enum GoSplineType
{
    StraightLine = 0,
    QuadraticBezier = 1,
    CubicBezier = 2,
    CatmullRom = 3
}
