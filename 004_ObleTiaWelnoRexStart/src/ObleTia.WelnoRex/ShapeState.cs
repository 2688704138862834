namespace ObleTia.WelnoRex
{
    /// <summary>The state of a layer (On, Off, Fix; also named Edit, Undisplay, Lock) or of a drawing (selectable, partShown, disabled),
    /// one value each: the UI controls read a drawing's state as Edit, Lock or Undisplay.</summary>
    public enum ShapeState
    {
        On,
        Off,
        Fix,
        Edit = On,
        Undisplay = Off,
        Lock = Fix,
        selectable = Edit,
        partShown = Lock,
        disabled = Undisplay
    }
}
