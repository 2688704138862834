// What the docking bar classes offer to the other classes.
internal interface IDockingBarClassAdaptor
{
    void EnsureObject();

    unsafe CBCGPDockingControlBar* GetNativeBar();
}
