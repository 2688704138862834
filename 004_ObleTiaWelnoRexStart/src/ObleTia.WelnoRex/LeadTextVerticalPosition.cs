namespace ObleTia.WelnoRex
{
    /// <summary>Where the text of a lead sits against its last line.</summary>
    public enum LeadTextVerticalPosition
    {
    }
}
