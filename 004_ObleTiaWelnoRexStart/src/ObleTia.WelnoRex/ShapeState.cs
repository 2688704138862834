namespace ObleTia.WelnoRex
{
    /// <summary>The state of a layer (On, Off, Fix; also named Edit, Undisplay, Lock) or of a drawing (selectable, partShown, disabled).</summary>
    public enum ShapeState
    {
        On,
        Off,
        Fix,
        selectable,
        partShown,
        disabled,
        Edit = On,
        Undisplay = Off,
        Lock = Fix
    }
}
