/*
 * Hands out layer wrappers for a document and caches one wrapper per id in a dictionary. The root
 * is reached with id -1 and id 0 always resolves. Any other id must exist in the native layer
 * table. Each access first checks that the document is still alive.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The layer tree of a document: the root group (id -1), and the empty layer (id 0).
    internal class LayerTableClass : LayerTable
    {
        protected DocumentClass doc;
        /// <summary>
        /// Created on first lookup. It holds one LayerItemClass per id, so later lookups of the
        /// same id return the same object.
        /// </summary>
        protected Dictionary<int, Layer> layerList;

        public LayerTableClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override Layer RootLayer
        {
            get { return GetLayerByID(-1); }
        }

        public override unsafe Layer CurrentLayer
        {
            get
            {
                EnsureObject();
                return GetLayerByID(Module.bxkp(GetNativeDrawDocument()));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // This is a reference comparison: a layer from another document is rejected even
                // if its id exists here.
                if (value.Document != doc)
                {
                    throw new ArgumentException();
                }
                // A result of 0 from the native call means the layer could not be made current.
                if (Module.SetCurrentLayer(GetNativeDrawDocument(), value.ID, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public override unsafe Layer GetLayerByID(int id)
        {
            EnsureObject();
            // Id 0 skips the native lookup. Any other id, including -1, must resolve natively on
            // every call, even if it is already cached, or ArgumentException is thrown.
            if (id != 0 && Module.bxol(Module.bxjw(GetNativeDrawDocument()), id) == null)
            {
                throw new ArgumentException();
            }
            if (layerList == null)
            {
                layerList = new Dictionary<int, Layer>();
            }
            if (!layerList.ContainsKey(id))
            {
                layerList.Add(id, new LayerItemClass(doc, id));
            }
            return layerList[id];
        }

        public unsafe Module.Draw2dDocument* GetNativeDrawDocument()
        {
            return (Module.Draw2dDocument*)doc.GetNativeDrawDocument();
        }

        protected void EnsureObject()
        {
            if (doc == null)
            {
                throw new ObjectDisposedException("");
            }
            doc.EnsureObject();
        }
    }
}
