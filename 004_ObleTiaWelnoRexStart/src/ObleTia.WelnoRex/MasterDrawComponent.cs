/*
 * Declares a master draw component's abstract surface: its shapes, attributes, document and
 * position in the list, plus the BeginEdit and EndEdit pair and MoveTo.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A master draw component: shapes defined once and placed many times.</summary>
    public abstract class MasterDrawComponent
    {
        public abstract int ID { get; }

        public abstract MasterDrawComponentShapeItemCollection Shapes { get; }

        public abstract bool IsInUse { get; }

        public abstract Document Document { get; }

        public abstract ShapeAttributeCollection Attributes { get; }

        /// <summary>
        /// This is the same type that BeginEdit returns.
        /// </summary>
        public abstract EditingMasterDrawComponent DrawingInEdit { get; }

        public abstract bool AttributePrompt { get; set; }

        public abstract int Index { get; set; }

        public abstract EditingMasterDrawComponent BeginEdit();

        public abstract void EndEdit();

        public abstract void MoveTo(int index);
    }
}
