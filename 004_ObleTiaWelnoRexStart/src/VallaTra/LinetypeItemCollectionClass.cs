/*
 * Exposes a document's linetype table as an indexed collection that also supports removal.
 * Positions are turned into linetype IDs through the native table on each access. Wrappers are
 * cached by ID in linetypeItemList, so a linetype keeps the same LinetypeItem object even if its
 * position changes. Count, the indexer and IndexOfLinetypeNumber read the live table, and RemoveAt
 * deletes through the native document. Every member first calls EnsureObject, which throws
 * ObjectDisposedException once the document reference is null.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal partial class LinetypeItemCollectionClass : LinetypeItemCollection
    {
        protected DocumentClass doc;
        /// <summary>
        /// Wrapper cache keyed by linetype ID rather than by position, created on the first indexer
        /// access.
        /// </summary>
        protected Dictionary<Int32, LinetypeItem> linetypeItemList;

        public LinetypeItemCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override LinetypeItem this[Int32 index]
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    Int32 linetypeID;
                    LinetypeItem linetypeItem;
                    LineTypeFeatureTable* linetypeTable = GetNativeLinetypeTable();
                    // Valid positions are 0 through GetCount() - 1. For example, if position 2
                    // holds linetype ID 7, the wrapper is created as LinetypeItemClass(this, 7)
                    // and stored under key 7.
                    if(0 <= index && index < linetypeTable->GetCount())
                    {
                        linetypeID = linetypeTable->GetLineType(index)->GetLineTypeID();
                        if (linetypeItemList == null)
                        {
                            linetypeItemList = new Dictionary<Int32, LinetypeItem>();
                        }
                        // Returns the cached wrapper whenever this ID was seen before, whichever
                        // position it was reached through.
                        if(linetypeItemList.ContainsKey(linetypeID))
                        {
                            LinetypeItem li1 = linetypeItemList[linetypeID];
                            GC.KeepAlive(this);
                            return li1;
                        }
                        linetypeItem = new LinetypeItemClass(this, linetypeID);
                        linetypeItemList.Add(linetypeID, linetypeItem);
                        GC.KeepAlive(this);
                        return linetypeItem;
                    }
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        public override Int32 Count
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    Int32 icount = GetNativeLinetypeTable()->GetCount();
                    GC.KeepAlive(this);
                    return icount;
                }
            }
        }

        public override LinetypeItem LayerLinetype
        {
            get
            {
                EnsureObject();
                // Linetype number 0 is used as the layer linetype.
                return GetLinetypeByNumber(0);
            }
        }

        public override Document Document
        {
            get
            {
                EnsureObject();
                return this.doc;
            }
        }

        public override Int32 IndexOfLinetypeNumber(Int32 linetypeNumber)
        {
            unsafe
            {
                EnsureObject();
                // The upper bound keeps the number inside Int16 range, so the cast below does not
                // wrap.
                if(0 <= linetypeNumber && linetypeNumber <= 32765)
                {
                    // Maps a linetype ID to its current position in the native table.
                    Int32 index = GetNativeLinetypeTable()->GetLineTypeIndexByLineTypeID((Int16)linetypeNumber);
                    GC.KeepAlive(this);
                    return index;
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        public override void RemoveAt(Int32 index)
        {
            unsafe
            {
                EnsureObject();
                Draw2dDocument* document = GetNativeDrawDocument();
                LineTypeFeatureTable* linetypeTable = document->GetLineTypeTable();
                if(0 <= index && index < linetypeTable->GetCount())
                {
                    // The position is turned into an ID because the native removal is keyed by
                    // linetype ID.
                    Int32 linetypeID = linetypeTable->GetLineType(index)->GetLineTypeID();
                    // A result of 0 is treated as failure and raised as InvalidOperationException.
                    if(0 == document->RemoveLineType(linetypeID, true))
                    {
                        throw new System.InvalidOperationException();
                    }
                    GC.KeepAlive(this);
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        public unsafe LineTypeFeatureTable* GetNativeLinetypeTable()
        {
            Draw2dDocument* document = GetNativeDrawDocument();
            // Returns null when no native document is available.
            if(null == document)
            { return null; }
            LineTypeFeatureTable* linetypeTable = document->GetLineTypeTable();
            GC.KeepAlive(this);
            return linetypeTable;
        }

        protected void EnsureObject()
        {
            DocumentClass doc = this.doc;
            if(doc != null)
            {
                doc.EnsureObject();
                GC.KeepAlive(this);
            }
            else
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
