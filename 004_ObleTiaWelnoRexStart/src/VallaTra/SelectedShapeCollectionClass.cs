/*
 * Records which owner a selected-shape collection belongs to: a selection manager, a shape
 * parameter item, or a selection group. The choice is tagged in classType so later code can tell
 * which field holds the owner. Each constructor fills only its own owner field and leaves the
 * others at their defaults.
 */
using ObleTia.WelnoRex;

namespace VallaTra;


using MFCMIFC80;

internal class SelectedShapeCollectionClass : SelectedShapeCollection
{
	public enum ClassType
	{
		SelectionManager,
		ShapeParameterItem,
		SelectionGroup
	}

	protected SelectionManagerClass selectMgr;

	protected IParameterItemClassAdaptor shapeParameterItem;

	protected int shapeMultiListIndex;

	protected SelectionGroupClass selectGroup;

	protected ClassType classType;

	public SelectedShapeCollectionClass(SelectionGroupClass selectGroup)
	{
		this.selectGroup = selectGroup;
		classType = ClassType.SelectionGroup;
	}

	public SelectedShapeCollectionClass(ShapeMultiListParameterItemClass shapeMultiListParameterItem, int index)
	{
		shapeParameterItem = shapeMultiListParameterItem;
		// Only this constructor sets shapeMultiListIndex; the other ShapeParameterItem constructor
		// leaves it at 0.
		shapeMultiListIndex = index;
		classType = ClassType.ShapeParameterItem;
	}

	public SelectedShapeCollectionClass(IParameterItemClassAdaptor shapeParameterItem)
	{
		this.shapeParameterItem = shapeParameterItem;
		classType = ClassType.ShapeParameterItem;
	}

	public SelectedShapeCollectionClass(SelectionManagerClass selectMgr)
	{
		this.selectMgr = selectMgr;
		classType = ClassType.SelectionManager;
	}
}
