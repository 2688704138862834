/*
 * Wraps one entry of a document's line-width table, named by its number, and reads or writes that
 * entry through native calls on the owning draw document. Every property first calls EnsureObject.
 * EnsureObject throws ObjectDisposedException once the native document pointer is null, so a
 * wrapper that outlives its document fails before it touches native memory. Numbers 1 through 9
 * count as system widths, which can be read but not set, and number 0 counts as the layer width.
 * Document is read from the collection passed in at construction.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    partial class LinewidthItemClass:LinewidthItem
    {
        /// <summary>
        /// Owning collection; the Document property is read through it.
        /// </summary>
        protected LinewidthItemCollectionClass linewidths;
        /// <summary>
        /// Position in the native line-width table; it is cast to short for every native call.
        /// </summary>
        protected int linewidthNumber;
        public LinewidthItemClass(LinewidthItemCollectionClass linewidths,int linewidthNumber)
        {
            this.linewidths = linewidths;
            this.linewidthNumber = linewidthNumber;
        }
        public override int Number
        {
            get 
            {
                EnsureObject();
                return linewidthNumber;
            }
        }
        public override bool IsSystemLinewidth
        {
            get
            {
                EnsureObject();
                // Example: 5 is a system width, while 0 and 10 are not.
                return ((linewidthNumber >= 1) && (linewidthNumber <= 9));
            }
        }
        public override bool IsLayerLinewidth
        {
            get
            {
                EnsureObject();
                return (linewidthNumber == 0);
            }
        }
        public override double Width
        {
            get 
            {
                unsafe
                {
                    EnsureObject();
                    // Reads the width from the native table returned by GetNativeLinewidthTable,
                    // keyed by the number as a short.
                    double rval = Draw2dDocument.cbaj(GetNativeLinewidthTable(),(short)linewidthNumber);
                    // Keeps this wrapper reachable until the native call has returned, so garbage
                    // collection cannot run while the native pointer is in use.
                    GC.KeepAlive(this);
                    return rval;
                }
            }
            set 
            {
                unsafe
                {
                    EnsureObject();
                    // The value is checked before the system-width test and before anything is
                    // written to native state.
                    ApiUtility.EnsureFiniteValue(value);

                    // System widths 1 to 9 are read-only, so setting one throws
                    // NotSupportedException.
                    if (IsSystemLinewidth) throw new NotSupportedException();

                    // A zero result from the native write is reported as
                    // InvalidOperationException.
                    if (Draw2dDocument.cdlq(GetNativeDrawDocument(), (short)linewidthNumber, value, 1) == 0)
                        throw new InvalidOperationException();

                    GC.KeepAlive(this);
                }
            }
        }
        public override Document Document
        {
            get 
            {
                unsafe
                {
                    EnsureObject();
                    Document rval = this.linewidths.Document;
                    GC.KeepAlive(this);
                    return rval;
                }
            }
        }
        public override bool IsInUse
        {
            get 
            {
                unsafe
                {
                    EnsureObject();
                    bool rval = (Draw2dDocument.cbqb(GetNativeDrawDocument(), (short)linewidthNumber) !=0);
                    GC.KeepAlive(this);
                    return rval;
                }
            }
        }
        /// <summary>
        /// Returns null when the document pointer is null instead of dereferencing it, so callers
        /// must check the result.
        /// </summary>
        public unsafe LineWidthFeatureTable*GetNativeLinewidthTable()
        {
            unsafe
            {
                Draw2dDocument* pTmp1 = GetNativeDrawDocument();
                if (pTmp1 == null)
                    return (LineWidthFeatureTable*)0;

                LineWidthFeatureTable* rval = Draw2dDocument.bycj(pTmp1);
                GC.KeepAlive(this);
                return rval;
            }
        }
        /// <summary>
        /// A null native document means the owner is gone, and this is reported as
        /// ObjectDisposedException.
        /// </summary>
        protected void EnsureObject()
        {
            unsafe
            {
                if (GetNativeDrawDocument() == null)
                    throw new System.ObjectDisposedException("");
            }
        }
    }
}
