/*
 * Serves linewidth items from the native linewidth table of the owning document. The indexer
 * checks positions against the table's size from bycp. It creates a LinewidthItemClass for each
 * position on first use and caches it in linewidthItemList, keyed by position. EnsureObject
 * requires doc to be set and also runs the document's own check.
 */
using ObleTia.WelnoRex;
using System;
using System.Collections.Generic;

namespace VallaTra
{
    internal partial class LinewidthItemCollectionClass : LinewidthItemCollection
    {
        protected DocumentClass doc;

        /// <summary>
        /// Cache keyed by table position, not by linewidth number.
        /// </summary>
        protected Dictionary<int, LinewidthItem> linewidthItemList;

        public LinewidthItemCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override LinewidthItem this[int index]
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    var nativeLinewidthTable = this.GetNativeLinewidthTable();
                    // A negative index or one at or above the native table size throws
                    // ArgumentOutOfRangeException before the cache is created.
                    if (index >= 0 && index < Module1.bycp(nativeLinewidthTable))
                    {
                        if (this.linewidthItemList == null)
                        {
                            this.linewidthItemList = new Dictionary<int, LinewidthItem>();
                        }
                        LinewidthItem linewidthItem;
                        if (this.linewidthItemList.ContainsKey(index))
                        {
                            linewidthItem = this.linewidthItemList[index];
                            GC.KeepAlive(this);
                            return linewidthItem;
                        }
                        else
                        {
                            // The item receives this collection and its position, and the same
                            // object is returned for that position afterwards.
                            linewidthItem = new LinewidthItemClass(this, index);
                            this.linewidthItemList.Add(index, linewidthItem);
                            GC.KeepAlive(this);
                            return linewidthItem;
                        }
                    }
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        public override int Count
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    int num = Module1.bycp(this.GetNativeLinewidthTable());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override LinewidthItem LayerLinewidth
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Number 0 is taken as the layer linewidth, and GetLinewidthByNumber does the
                    // lookup.
                    return this.GetLinewidthByNumber(0);
                }
            }
        }

        public override Document Document
        {
            get
            {
                this.EnsureObject();
                return this.doc;
            }
        }

        public override int IndexOfLinewidthNumber(int linewidthNumber)
        {
            unsafe
            {
                this.EnsureObject();
                LineWidthFeatureTable* nativeLinewidthTable = this.GetNativeLinewidthTable();
                // The uint cast folds the negative check into one comparison: -1 becomes
                // 4294967295 and fails, while 0 through 15 pass and come back unchanged as the
                // index, so 7 gives 7.
                if ((uint)linewidthNumber <= 15u)
                {
                    return linewidthNumber;
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        public unsafe LineWidthFeatureTable* GetNativeLinewidthTable()
        {
            unsafe
            {
                Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
                // A null draw document pointer gives a null table rather than an exception.
                if (nativeDrawDocument == null)
                {
                    return null;
                }
                LineWidthFeatureTable* lineWidthFeatureTable = Module1.bycj(nativeDrawDocument);
                GC.KeepAlive(this);
                return lineWidthFeatureTable;
            }
        }

        protected void EnsureObject()
        {
            DocumentClass document = this.doc;
            // Throws ObjectDisposedException when doc is null; otherwise defers to the document's
            // EnsureObject.
            if (document != null)
            {
                document.EnsureObject();
                GC.KeepAlive(this);
                return;
            }
            throw new ObjectDisposedException("");
        }
    }
}
