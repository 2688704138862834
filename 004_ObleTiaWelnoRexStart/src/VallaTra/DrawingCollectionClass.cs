/*
 * Wraps the drawings of a native draw document as managed Drawing objects. The indexer turns a
 * position into a drawing ID through the native list and hands it to GetDrawingByID. That method
 * creates a PaperClass or PartClass wrapper on first use and caches it by ID in drawingList, so
 * repeated lookups return the same object. RemoveDrawing clears a cached wrapper and drops it from
 * the cache. The members call EnsureObject first, and it fails once doc is null.
 */
using ObleTia.WelnoRex;
using System;
using System.Collections.Generic;

namespace VallaTra
{
    internal partial class DrawingCollectionClass : DrawingCollection
    {
        protected DocumentClass doc;

        /// <summary>
        /// Cache of wrappers keyed by drawing ID, created lazily by GetDrawingByID; it holds only
        /// Paper and Part drawings.
        /// </summary>
        protected Dictionary<int, Drawing> drawingList;

        public DrawingCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override Drawing this[int index]
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // The index is checked against Count, which reads the native count each time,
                    // so a negative index or one at or above Count throws
                    // ArgumentOutOfRangeException.
                    if (index >= 0 && index < this.Count)
                    {
                        // byck gives the native drawing at that position and bxoi gives its ID;
                        // the wrapper then comes from the ID cache, so a drawing keeps the same
                        // object even if its position shifts.
                        int num = Module1.bxoi(Module1.byck(this.GetNativeDrawDocument(), index));
                        GC.KeepAlive(this);
                        return this.GetDrawingByID(num);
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
                    int num = Module1.byee(this.GetNativeDrawDocument());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override int PaperCount
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    int num = Module1.byzj(this.GetNativeDrawDocument());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override int PartCount
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    int num = Module1.cauu(this.GetNativeDrawDocument());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override void Remove(Drawing drawing)
        {
            this.EnsureObject();
            if (drawing == null)
            {
                throw new ArgumentNullException();
            }
            int value;
            // A drawing from another document, or one not found, yields a negative index, and that
            // is reported as ArgumentException rather than ignored.
            int num = value = this.IndexOf(drawing);
            if (value < 0)
            {
                throw new ArgumentException();
            }
            this.RemoveAt(num);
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
            int value;
            int num = value = this.IndexOfName(name);
            // The upper-bound check keeps an index from IndexOfName that is at or above Count away
            // from RemoveAt; any miss throws ArgumentException.
            if (value >= 0 && num < this.Count)
            {
                this.RemoveAt(num);
                return;
            }
            throw new ArgumentException();
        }

        public override int IndexOf(Drawing layer)
        {
            this.EnsureObject();
            int value;
            int num3;
            if (layer != null)
            {
                DocumentClass document = this.doc;
                // A drawing that belongs to another document returns -1 without a native lookup,
                // even if a drawing with the same ID exists here.
                if (layer.Document != document)
                {
                    num3 = -1;
                    return num3;
                }
                // caux maps the ID to its position, and a -1 from it is passed straight through.
                num3 = (value = this.IndexOfID(layer.ID));
                if (value != -1)
                {
                    return num3;
                }
                GC.KeepAlive(this);
                num3 = -1;
                return num3;
            }
            throw new ArgumentNullException();
        }

        public override int IndexOfID(int id)
        {
            unsafe
            {
                this.EnsureObject();
                int num = Module1.caux(this.GetNativeDrawDocument(), id);
                GC.KeepAlive(this);
                return num;
            }
        }

        public override Drawing GetDrawingByID(int id)
        {
            checked
            {
                unsafe
                {
                    this.EnsureObject();
                    // bxry resolves the ID against the native document; an unknown ID throws
                    // ArgumentException before anything is cached.
                    DrawingFeatureBase* nativeDrawing = Module1.bxry(this.GetNativeDrawDocument(), id);
                    if (nativeDrawing == null)
                    {
                        throw new ArgumentException();
                    }
                    if (this.drawingList == null)
                    {
                        this.drawingList = new Dictionary<int, Drawing>();
                    }
                    Drawing drawing;
                    // A cached wrapper is returned as it is, so callers get the same object for
                    // the same ID until RemoveDrawing drops it.
                    if (this.drawingList.ContainsKey(id))
                    {
                        drawing = this.drawingList[id];
                        GC.KeepAlive(this);
                    }
                    else
                    {
                        // The drawing type from cani decides the wrapper: Paper becomes PaperClass
                        // and Part becomes PartClass.
                        DrawingType drawingType = Module1.cani(nativeDrawing);
                        if (drawingType == DrawingType.Paper)
                        {
                            drawing = new PaperClass(this.doc, id);
                        }
                        else
                        {
                            if (drawingType != DrawingType.Part)
                            {
                                // Planning and any other type return null and are not cached, so
                                // each later call repeats the native lookup and returns null
                                // again.
                                if (drawingType == DrawingType.Planning)
                                {
                                    drawing = null;
                                    return drawing;
                                }
                                drawing = null;
                                return drawing;
                            }
                            drawing = new PartClass(this.doc, id);
                        }
                        this.drawingList.Add(id, drawing);
                        GC.KeepAlive(this);
                    }
                    return drawing;
                }
            }
        }

        public void RemoveDrawing(int id)
        {
            this.EnsureObject();
            // An ID that was never wrapped or has already been removed is ignored; otherwise the
            // wrapper's ClearObject is called before it leaves the cache, and a later
            // GetDrawingByID for that ID builds a new wrapper.
            if (this.drawingList != null && this.drawingList.ContainsKey(id))
            {
                ((IDrawingClassAdaptor)this.drawingList[id]).ClearObject();
                this.drawingList.Remove(id);
            }
            GC.KeepAlive(this);
        }

        protected void EnsureObject()
        {
            // Only the doc reference is checked here; a null doc throws ObjectDisposedException.
            if (this.doc == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
