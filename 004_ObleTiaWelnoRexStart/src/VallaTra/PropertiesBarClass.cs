/*
 * A concrete docking bar type that only passes the collection and id to NativePropertiesBar's
 * constructor.
 */
using ObleTia.WelnoRex.UI;
using System.Runtime.CompilerServices;

namespace VallaTra
{
    internal class PropertiesBarClass : NativePropertiesBar
    {
        public PropertiesBarClass(DockingBarCollectionClass dockingbars, int id) : base(dockingbars, id)
        {
        }
    }
}
