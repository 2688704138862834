using VallaTra;

// What the shape classes offer to the other classes.
internal interface IShapeClassAdaptor
{
    enum ShapeClassType
    {
        Document,
        Temporary
    }

    void EnsureObject();

    ShapeClassType GetClassType();

    unsafe Feature2dBase* GetNativeFeature();

    void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout);

    void CopyFromSettings(ObleTia.WelnoRex.ShapeSettings settings);
}
