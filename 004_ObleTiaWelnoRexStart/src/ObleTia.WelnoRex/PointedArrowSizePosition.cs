namespace ObleTia.WelnoRex
{
    /// <summary>Where the size of a pointed arrow is measured.</summary>
    public enum PointedArrowSizePosition
    {
    }
}
