/*
 * A concrete docking bar that passes its owning collection and id to DockingBarBase and adds
 * nothing more.
 */
namespace VallaTra
{
	internal class DockingBarClass : DockingBarBase
	{
		public DockingBarClass(DockingBarCollectionClass dockingbars, int id)
			: base(dockingbars, id)
		{
		}
	}
}
