using System;
using VallaTra;
using ObleTia.WelnoRex;

// The one managed function of the native glue in Module1.TextToleranceTrimUndo.cs, moved here: the draw group
// of a grouped or ungrouped shape's event (VallaTra/ShapeGroupedEventArgsClass.cs, ShapeUngroupedEventArgsClass.cs).
internal partial class Module1
{
    #region DrawGroupShape
    internal static unsafe DrawGroupShape FindDrawGroupShape(Shape shape, int groupID)
    {
        // -1 means no group; both it and a null shape fall through to ObjectDisposedException
        // below.
        if (shape != null && groupID != -1)
        {
            DocumentClass pShapeDoc = (DocumentClass)shape.Document;
            if (pShapeDoc == null)
                throw new ObjectDisposedException("The instance of ShapeClass");
            DrawGroup2dFeature* feature = FindDrawGroupFeature(pShapeDoc.GetNativeDrawDocument(), groupID);
            // A missing native feature yields null; otherwise the managed shape is looked up by
            // the feature's record id.
            return feature == null ? null :
                (DrawGroupShape)pShapeDoc.FindShapeByRecordId(GetRecordId((Feature2dBase*)feature));
        }
        throw new ObjectDisposedException("Shape is null or invalid.");
    }
    #endregion
}
