/*
 * Declares a document's selection control: the selected shapes and their groups, selecting one or
 * many shapes under a combine mode, clearing, and creating selection filters.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The selected shapes of a document, in selection groups.</summary>
    public abstract class SelectionManager
    {
        public abstract SelectedShapeCollection SelectedShapes { get; }

        public abstract SelectionGroupCollection SelectionGroups { get; }

        public abstract Document Document { get; }

        /// <summary>
        /// Each select method has one overload that takes Layout arguments and one that does not.
        /// </summary>
        public abstract void SelectShape(Shape shape, Layout layout, SelectionCombineMode mode);

        public abstract void SelectShape(Shape shape, SelectionCombineMode mode);

        public abstract void SelectShapes(Shape[] shapes, Layout[] layouts, SelectionCombineMode mode);

        public abstract void SelectShapes(Shape[] shapes, SelectionCombineMode mode);

        public abstract void ClearSelection(Shape shape);

        public abstract void ClearSelection(Shape[] shapes);

        public abstract SelectionFilter CreateSelectionFilter();
    }
}
