/*
 * Lists the child layers of one layer, asking the native layer table on each access. Layers are
 * returned through the document's layer table, so the same id gives the same cached wrapper.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The child layers of a layer group.
    internal partial class LayerItemCollectionClass : LayerCollection
    {
        protected LayerItemClass parent;

        public LayerItemCollectionClass(LayerItemClass parent)
        {
            this.parent = parent;
        }

        public override unsafe Layer this[int index]
        {
            get
            {
                EnsureObject();
                Module.LayerFeatureTable* table = parent.GetNativeLayerTable();
                // The child count is read again on every access, so the bounds follow the current
                // native tree. For example, with 2 children, index 2 throws.
                if (index >= 0 && index < Module.GetChildLayerCount(table, parent.ID))
                {
                    return parent.Document.LayerTable.GetLayerByID(Module.GetChildLayerId(table, parent.ID, index));
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        public override unsafe int Count
        {
            get
            {
                EnsureObject();
                return Module.GetChildLayerCount(parent.GetNativeLayerTable(), parent.ID);
            }
        }

        /// <summary>
        /// Fails when there is no parent, and otherwise defers to the parent layer's own liveness
        /// check.
        /// </summary>
        protected void EnsureObject()
        {
            if (parent == null)
            {
                throw new ObjectDisposedException("");
            }
            parent.EnsureObject();
        }
    }
}
