/*
 * Presents the document's native draw component table as an indexed collection of master
 * components. Module1.bycm turns a position into a component id, and Module1.byqn supplies Count.
 * Wrappers are made lazily per id and cached, so repeated lookups of one id share one object.
 * Removal is handed to the native document by id. RemoveMasterDrawComponent drops a cached wrapper
 * and clears it. Every public member first runs EnsureObject, which depends on the owning
 * document.
 */
using ObleTia.WelnoRex;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace VallaTra
{
    internal partial class MasterDrawComponentCollectionClass : MasterDrawComponentCollection
    {
        /// <summary>
        /// Owning document. EnsureObject treats null as disposed, and IndexOf compares components
        /// against it by reference.
        /// </summary>
        protected DocumentClass doc;

        /// <summary>
        /// Created on the first lookup. It maps an id to its wrapper until
        /// RemoveMasterDrawComponent removes that entry.
        /// </summary>
        protected Dictionary<int, MasterDrawComponent> componentList;

        public MasterDrawComponentCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override unsafe MasterDrawComponent this[int index]
        {
            get
            {
                this.EnsureObject();
                DrawComponent2dFeatureDefineTable* nativeDrawComponentTable = this.GetNativeDrawComponentTable();
                // Valid indexes run from 0 to Count-1. With 3 entries, both -1 and 3 throw
                // ArgumentOutOfRangeException.
                if (index >= 0 && index < global::Module1.byqn(nativeDrawComponentTable))
                {
                    // The position becomes an id, and the wrapper then comes through the id cache
                    // rather than being built for each index.
                    int id = global::Module1.bycm(nativeDrawComponentTable, index);
                    GC.KeepAlive(this);
                    return this.GetMasterDrawComponentByID(id);
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        public override unsafe int Count
        {
            get
            {
                this.EnsureObject();
                int num = global::Module1.byqn(this.GetNativeDrawComponentTable());
                GC.KeepAlive(this);
                return num;
            }
        }

        public override void Remove(MasterDrawComponent master)
        {
            this.EnsureObject();
            if (master == null)
            {
                throw new ArgumentNullException();
            }
            // The lookup goes through IndexOf, so a component from another document gives -1 and
            // raises ArgumentException rather than removing anything.
            int index = this.IndexOf(master);
            if (index < 0)
            {
                throw new ArgumentException();
            }
            this.RemoveAt(index);
        }

        public override unsafe void RemoveAt(int index)
        {
            this.EnsureObject();
            DrawComponent2dFeatureDefineTable* nativeDrawComponentTable = this.GetNativeDrawComponentTable();
            if (index >= 0 && index < global::Module1.byqn(nativeDrawComponentTable))
            {
                Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
                int id = global::Module1.bycm(nativeDrawComponentTable, index);
                // Removal is asked of the native document by id, and a zero result raises
                // InvalidOperationException. This method does not touch componentList;
                // RemoveMasterDrawComponent handles cached wrappers.
                if (global::Module1.casy(nativeDrawDocument, id) == 0)
                {
                    throw new InvalidOperationException();
                }
                GC.KeepAlive(this);
                return;
            }
            throw new ArgumentOutOfRangeException();
        }

        public override unsafe int IndexOf(MasterDrawComponent master)
        {
            this.EnsureObject();
            if (master == null)
            {
                throw new ArgumentNullException();
            }
            // Documents are compared by reference, so a component owned by a different
            // DocumentClass instance gives -1 even when its ID matches.
            if ((object) master.Document != (object) this.doc)
            {
                int num = -1;
                return num;
            }
            this.GetNativeDrawComponentTable();
            int num2 = this.IndexOfID(master.ID);
            GC.KeepAlive(this);
            return num2;
        }

        public override unsafe int IndexOfID(int id)
        {
            this.EnsureObject();
            // Returns Module1.casq's result unchanged. Remove treats a negative value as not
            // found.
            int num = global::Module1.casq(this.GetNativeDrawComponentTable(), id);
            GC.KeepAlive(this);
            return num;
        }

        public override void RemoveByName(string name)
        {
            this.EnsureObject();
            if (name == null)
            {
                throw new ArgumentNullException();
            }
            if (name.Length == 0)
            {
                throw new ArgumentException();
            }
            int index = this.IndexOfName(name);
            // The name lookup's result is also checked against Count, so a not-found or
            // out-of-range value raises ArgumentException instead of reaching RemoveAt's
            // ArgumentOutOfRangeException.
            if (index >= 0 && index < this.Count)
            {
                this.RemoveAt(index);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        public unsafe MasterDrawComponent GetMasterDrawComponentByID(int id)
        {
            this.EnsureObject();
            // An id that Module1.cdlu returns zero for is rejected before the cache is touched, so
            // no wrapper is ever made for it.
            if (global::Module1.cdlu(this.GetNativeDrawComponentTable(), id) == 0)
            {
                throw new ArgumentException();
            }
            if (this.componentList == null)
            {
                this.componentList = new Dictionary<int, MasterDrawComponent>();
            }
            if (this.componentList.ContainsKey(id))
            {
                MasterDrawComponent masterDrawComponent = this.componentList[id];
                GC.KeepAlive(this);
                return masterDrawComponent;
            }
            // The first request for an id builds a wrapper bound to the document and that id, then
            // stores it. For example, two calls with id 7 return the same object.
            MasterDrawComponentClass masterClass = new MasterDrawComponentClass(this.doc, id);
            this.componentList.Add(id, masterClass);
            GC.KeepAlive(this);
            return masterClass;
        }

        public void RemoveMasterDrawComponent(int id)
        {
            this.EnsureObject();
            Dictionary<int, MasterDrawComponent> dictionary = this.componentList;
            if (dictionary != null && dictionary.ContainsKey(id))
            {
                ((MasterDrawComponentClass) ((object) this.componentList[id])).ClearObject();
                this.componentList.Remove(id);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns null rather than throwing when there is no native document.
        /// </summary>
        protected unsafe DrawComponent2dFeatureDefineTable* GetNativeDrawComponentTable()
        {
            Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
            if (nativeDrawDocument == null)
            {
                return null;
            }
            DrawComponent2dFeatureDefineTable* featureDefineTable = global::Module1.byci(nativeDrawDocument);
            GC.KeepAlive(this);
            return featureDefineTable;
        }

        /// <summary>
        /// Throws ObjectDisposedException when doc is null, then runs the document's own
        /// EnsureObject check.
        /// </summary>
        protected void EnsureObject()
        {
            DocumentClass doc = this.doc;
            if (doc == null)
            {
                throw new ObjectDisposedException("");
            }
            doc.EnsureObject();
            GC.KeepAlive(this);
        }
    }
}
