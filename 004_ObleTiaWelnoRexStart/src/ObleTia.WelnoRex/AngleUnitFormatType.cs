namespace ObleTia.WelnoRex
{
    /// <summary>How an angle is written: decimal degrees, or degrees, minutes and seconds.</summary>
    public enum AngleUnitFormatType
    {
        Degree,
        DegreeMinuteSecond
    }
}
