namespace ObleTia.WelnoRex
{
    /// <summary>A polyline: connected straight segments.</summary>
    public abstract class PolylineShape : CurveShape
    {
    }
}
