// What the drawing classes (paper, part, master draw component in edit) offer to the other classes.
internal interface IDrawingClassAdaptor
{
    enum DrawingClassType
    {
        Paper,
        Part,
        MasterDrawComponent
    }

    void EnsureObject();

    void ClearObject();

    unsafe DrawingFeatureBase* GetNativeDrawingFeature();
}
