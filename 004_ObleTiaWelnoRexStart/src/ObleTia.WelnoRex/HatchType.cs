namespace ObleTia.WelnoRex
{
    /// <summary>What a hatch is filled with.</summary>
    public enum HatchType
    {
    }
}
