namespace ObleTia.WelnoRex
{
    /// <summary>How the angle of a lead's text is set.</summary>
    public enum LeadTextAngleType
    {
    }
}
