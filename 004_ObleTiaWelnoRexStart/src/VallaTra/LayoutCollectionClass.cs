/*
 * Wraps the layouts of one managed Drawing. Position lookups use the native drawing feature's
 * count (bxqt) and item (bxqv) to get a layout ID. FindLayoutByID turns that ID into a LayoutClass
 * wrapper cached in layoutList, so the same ID keeps giving the same object. Removal goes through
 * the native draw document by layout ID, while RemoveLayout separately clears and drops a cached
 * wrapper. EnsureObject checks that the drawing is set and that the drawing itself is still valid.
 */
using ObleTia.WelnoRex;
using System;
using System.Collections.Generic;

namespace VallaTra
{
    internal partial class LayoutCollectionClass : LayoutCollection
    {
        protected Drawing drawing;

        /// <summary>
        /// Cache of LayoutClass wrappers keyed by layout ID, created lazily by FindLayoutByID.
        /// </summary>
        protected Dictionary<int, Layout> layoutList;

        public LayoutCollectionClass(Drawing drawing)
        {
            this.drawing = drawing;
        }

        public override Layout this[int index]
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    DrawingFeatureBase* nativeDrawingFeature = this.GetNativeDrawingFeature();
                    // The count comes from bxqt on each call, so a negative index or one at or
                    // above the current layout count throws ArgumentOutOfRangeException.
                    if (index >= 0 && index < Module1.bxqt(nativeDrawingFeature))
                    {
                        int num = Module1.bxod(Module1.bxqv(nativeDrawingFeature, index));
                        GC.KeepAlive(this);
                        return this.FindLayoutByID(num);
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
                    int num = Module1.bxqt(this.GetNativeDrawingFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override Drawing Drawing
        {
            get
            {
                this.EnsureObject();
                return this.drawing;
            }
        }

        public override void Remove(Layout layout)
        {
            this.EnsureObject();
            if (layout != null)
            {
                int value;
                // A layout that is not in this collection, including one from another drawing, is
                // silently ignored; only null throws.
                if ((value = this.IndexOf(layout)) >= 0)
                {
                    this.RemoveAt(value);
                }
                return;
            }
            throw new ArgumentNullException();
        }

        public override void RemoveAt(int index)
        {
            unsafe
            {
                this.EnsureObject();
                var nativeDrawingFeature = this.GetNativeDrawingFeature();
                if (index >= 0 && index < Module1.bxqt(nativeDrawingFeature))
                {
                    // The position is turned into a layout ID because cauy removes by ID on the
                    // draw document; a zero result from cauy is turned into
                    // InvalidOperationException.
                    int num = Module1.bxod(Module1.bxqv(nativeDrawingFeature, index));
                    if (Module1.cauy(this.GetNativeDrawDocument(), num, 1) == 0)
                    {
                        throw new InvalidOperationException();
                    }
                    // The wrapper cached in layoutList stays in place here; RemoveLayout is the
                    // method that clears it and drops it.
                    GC.KeepAlive(this);
                    return;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        public override void RemoveByName(string name)
        {
            unsafe
            {
                this.EnsureObject();
                if (name != null)
                {
                    if (name.Length == 0)
                    {
                        throw new ArgumentException();
                    }
                    DrawingFeatureBase* nativeDrawingFeature = this.GetNativeDrawingFeature();
                    int value;
                    int num = value = this.IndexOfName(name);
                    // A name that is not found, or a position at or above the native count, throws
                    // ArgumentException; null is checked before emptiness and throws
                    // ArgumentNullException.
                    if (value >= 0 && num < Module1.bxqt(nativeDrawingFeature))
                    {
                        this.RemoveAt(num);
                        return;
                    }
                    throw new ArgumentException();
                }
                throw new ArgumentNullException();
            }
        }

        public override int IndexOf(Layout layout)
        {
            int value;
            this.EnsureObject();
            if (layout != null)
            {
                // A layout whose ParentDrawing is not this collection's drawing gives -1 without
                // asking the native feature.
                if (layout.ParentDrawing != this.Drawing)
                {
                    return -1;
                }
                value = this.IndexOfID(layout.ID);
                if (value == -1)
                {
                    GC.KeepAlive(this);
                    return -1;
                }
                return value;
            }
            throw new ArgumentNullException();
        }

        public override int IndexOfID(int id)
        {
            unsafe
            {
                this.EnsureObject();
                int num = Module1.cdjq(this.GetNativeDrawingFeature(), id);
                GC.KeepAlive(this);
                return num;
            }
        }

        public Layout FindLayoutByID(int id)
        {
            this.EnsureObject();
            unsafe
            {
                // bxgf must find the ID in the native drawing feature, or ArgumentException is
                // thrown before the cache is touched, so no wrapper is created for an unknown ID.
                if (Module1.bxgf(this.GetNativeDrawingFeature(), id) == null)
                {
                    throw new ArgumentException();
                }
            }
            if (this.layoutList == null)
            {
                this.layoutList = new Dictionary<int, Layout>();
            }
            checked
            {
                Layout layout;
                if (this.layoutList.ContainsKey(id))
                {
                    layout = this.layoutList[id];
                    GC.KeepAlive(this);
                    return layout;
                }
                // New wrappers get the drawing and the ID rather than a position, so they stay
                // bound to their layout when positions change.
                layout = new LayoutClass(this.drawing, id);
                this.layoutList.Add(id, layout);
                GC.KeepAlive(this);
                return layout;
            }
        }

        public void RemoveLayout(int id)
        {
            this.EnsureObject();
            checked
            {
                // Only cached IDs are affected; the entry is cast to LayoutClass, which matches
                // every entry FindLayoutByID adds, cleared, and then removed.
                if (this.layoutList != null && this.layoutList.ContainsKey(id))
                {
                    ((LayoutClass)this.layoutList[id]).ClearObject();
                    this.layoutList.Remove(id);
                }
                GC.KeepAlive(this);
            }
        }

        protected void EnsureObject()
        {
            // A null drawing throws ObjectDisposedException; otherwise the drawing's own
            // EnsureObject runs through IDrawingClassAdaptor, so a disposed parent also makes
            // every layout call fail.
            Drawing parentDrawing = this.drawing;
            if (parentDrawing == null)
            {
                throw new ObjectDisposedException("");
            }
            ((IDrawingClassAdaptor)parentDrawing).EnsureObject();
            GC.KeepAlive(this);
        }
    }
}
