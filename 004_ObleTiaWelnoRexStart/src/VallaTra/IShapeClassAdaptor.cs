/*
 * Declares the shape kinds and the calls that the shape classes expose to one another. Each Set
 * method binds a shape wrapper to one source: a document record, a layout, a region, a hatch's
 * outer or inner region, a master draw component position, or a temporary native feature.
 */
using VallaTra;

// What the shape classes offer to the other classes.
internal interface IShapeClassAdaptor
{
    /// <summary>
    /// Returned by GetClassType to tell which Set method bound the shape.
    /// </summary>
    enum ShapeClassType
    {
        Document,
        Temporary,
        Region,
        MasterDrawComponent,
        LayoutRegion,
        HatchOuterRegion,
        HatchInnerRegion
    }

    void EnsureObject();

    ShapeClassType GetClassType();

    unsafe Feature2dBase* GetNativeFeature();

    void SetDocumentShape(DocumentClass doc, long recordId);

    void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout);

    void CopyFromSettings(ObleTia.WelnoRex.ShapeSettings settings);

    void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index);

    void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape);

    void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index);

    void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos);

    unsafe void SetTemporaryShape(Feature2dBase* feature);

    unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine();
}
