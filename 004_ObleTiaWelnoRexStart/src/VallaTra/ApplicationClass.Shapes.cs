/*
 * OnShapeCoreChange first looks up the wrapper for the record ID. It then builds the event args
 * from data it reads back from the native document for the same change, and invokes the matching
 * event if anyone subscribed.
 */
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The shape events, raised when the core reports a changed, grouped or ungrouped shape.
    internal partial class ApplicationClass
    {
        public override event ShapeChangedEventHandler ShapeChanged;
        public override event ShapeGroupedEventHandler ShapeGrouped;
        public override event ShapeUngroupedEventHandler ShapeUngrouped;

        private unsafe void OnShapeCoreChange(DocumentClass doc, CoreChange change, int recordId)
        {
            // The result is null when no shape has the record ID; the events below are still
            // raised with that null.
            Shape shape = doc.FindShapeByRecordId(recordId);
            // Any other change kind matches no case and raises nothing.
            switch (change)
            {
                case CoreChange.Shape:
                    // The old shape is rebuilt from the native document's changed-shape feature,
                    // which is read at the time of this notification.
                    ShapeChanged?.Invoke(this, new ShapeChangedEventArgsClass(shape, ShapeClass.CreateShape(NativeMethods.GetChangedShapeOldFeature(doc.GetNativeDrawDocument()))));
                    break;
                case CoreChange.ShapeGrouped:
                    ShapeGrouped?.Invoke(this, new ShapeGroupedEventArgsClass(shape, NativeMethods.GetChangedShapeGroupId(doc.GetNativeDrawDocument())));
                    break;
                case CoreChange.ShapeUngrouped:
                    ShapeUngrouped?.Invoke(this, new ShapeUngroupedEventArgsClass(shape, NativeMethods.GetChangedShapeGroupId(doc.GetNativeDrawDocument())));
                    break;
            }
        }
    }
}
