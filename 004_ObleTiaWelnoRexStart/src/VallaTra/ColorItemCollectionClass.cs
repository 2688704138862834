/*
 * Exposes a document's color table as an indexed collection of ColorItem wrappers. Wrappers are
 * created lazily for each color number and cached in colorItemList, so looking up the same number
 * again returns the same object. Count reads the live native table instead. Every member first
 * calls EnsureObject, which throws ObjectDisposedException once the document reference is null and
 * otherwise passes the check on to the document's own EnsureObject.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal partial class ColorItemCollectionClass : ColorItemCollection
    {
        protected DocumentClass doc;
        /// <summary>
        /// Cache of wrappers keyed by color number, created on the first indexer access.
        /// </summary>
        protected Dictionary<Int32, ColorItem> colorItemList;

        public ColorItemCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override ColorItem this[Int32 index]
        {
            get
            {
                EnsureObject();
                // Accepts 0 through 256 inclusive without consulting the native table's count. For
                // example, index 5 creates ColorItemClass(this, 5) once, and later calls with 5
                // return that cached instance.
                if (0 <= index && index <= 256)
                {
                    if (colorItemList == null)
                    {
                        colorItemList = new Dictionary<Int32, ColorItem>();
                    }
                    if (colorItemList.ContainsKey(index))
                    {
                        ColorItem ci1 = colorItemList[index];
                        GC.KeepAlive(this);
                        return ci1;
                    }
                    ColorItem ci = new ColorItemClass(this, index);
                    colorItemList.Add(index, ci);
                    GC.KeepAlive(this);
                    return ci;
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        public override Int32 Count
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    Int32 icount = GetNativeColorTable()->GetCount();
                    GC.KeepAlive(this);
                    return icount;
                }
            }
        }

        public override ColorItem LayerColor
        {
            get
            {
                EnsureObject();
                // Color number 0 is used as the layer color.
                return GetColorByNumber(0);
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

        public override Int32 IndexOfColorNumber(Int32 colorNumber)
        {
            EnsureObject();
            // Maps each number to itself over the same 0 to 256 range the indexer accepts, so the
            // result can be passed straight back to the indexer.
            if (0 <= colorNumber && colorNumber <= 256)
            {
                return colorNumber;
            }
            throw new ArgumentOutOfRangeException();
        }

        public unsafe ColorFeatureTable* GetNativeColorTable()
        {
            Draw2dDocument* document = GetNativeDrawDocument();
            // Returns null when no native document is available.
            if(null == document)
            { return null; }
            ColorFeatureTable* colorTable = document->GetColorTable();
            GC.KeepAlive(this);
            return colorTable;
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
