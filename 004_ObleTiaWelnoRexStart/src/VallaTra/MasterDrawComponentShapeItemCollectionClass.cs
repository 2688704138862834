using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    /// <summary>
    /// The child shapes of one master draw component. Children are reached through native positions
    /// rather than indexes, and their wrappers are cached per position.
    /// </summary>
    class MasterDrawComponentShapeItemCollectionClass:MasterDrawComponentShapeItemCollection
    {
        protected MasterDrawComponentClass master;
        /// <summary>
        /// Created on the first lookup. An entry is reused only while its class still matches the
        /// feature type found at that position.
        /// </summary>
        protected Dictionary<long,Shape> childShapeList;

        public MasterDrawComponentShapeItemCollectionClass(MasterDrawComponentClass master)
        {
            this.master = master;
        }

        public override int Count
        {
            get 
            {
                unsafe
                {
                    EnsureObject();
                    // The count is whatever cabs reports for the master's native component. It is
                    // read fresh on each call.
                    int rval = DrawComponent2dFeatureDefine.cabs((DrawingFeatureBase*)master.GetNativeDrawComponent());
                    GC.KeepAlive(this);
                    return rval;
                }
            }
        }

        /// <summary>
        /// The index is checked against cabs before cdlw turns it into a position. A position of -1
        /// also throws ArgumentOutOfRangeException.
        /// </summary>
        public override Shape this[int index]
        {
            get 
            {
                EnsureObject();

                long pos;

                unsafe
                {
                    DrawComponent2dFeatureDefine* pDCF = master.GetNativeDrawComponent();

                    if ((index < 0) || (index >= DrawComponent2dFeatureDefine.cabs((DrawingFeatureBase*)pDCF))) 
                        throw new System.ArgumentOutOfRangeException();

                    pos = DrawComponent2dFeatureDefine.cdlw((DrawingFeatureBase*)pDCF,index,0);
                    if (pos == -1)
                        throw new System.ArgumentOutOfRangeException();
                    GC.KeepAlive(this);
                    return GetShapeByPosition(pos);
                }
            }
        }

        /// <summary>
        /// With a null shape, pos stays -1, so the walk starts from the beginning. A given shape
        /// must be a child of this same component, or ArgumentException is thrown.
        /// </summary>
        public override Shape GetNextShape(Shape shape, ShapeTypeFilters filters)
        {
            long pos;
            unsafe
            {
                EnsureObject();

                DrawComponent2dFeatureDefine* pDCF = master.GetNativeDrawComponent();
                pos = -1;
                if (shape != null)
                {
                    ((IShapeClassAdaptor)shape).EnsureObject();
                    if (((IShapeClassAdaptor)shape).GetClassType() != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
                        throw new ArgumentException();

                    if (pDCF != ((IShapeClassAdaptor)shape).GetNativeDrawComponentDefine())
                        throw new ArgumentException();

                    Feature2dBase* pFNext = ((IShapeClassAdaptor)shape).GetNativeFeature();
            
                    // Finds the given shape's position by stepping with cdlv from -1 and comparing
                    // features. The cost grows with the number of children.
                    pos = DrawComponent2dFeatureDefine.cdlv((DrawingFeatureBase*)pDCF, -1, 0);
                    if (pos != -1) do
                    {
                        if (pFNext == DrawComponent2dFeatureDefine.bxoj((DrawingFeatureBase*)pDCF, pos)) break;
                        pos = DrawComponent2dFeatureDefine.cdlv((DrawingFeatureBase*)pDCF, pos, 0);
                    } while (pos != -1);

                    if (pos == -1) throw new ArgumentException();
                }
                // Both branches step past the current position first, so the given shape itself is
                // never returned.
                if (filters == ShapeTypeFilters.All)
                {
                    pos = DrawComponent2dFeatureDefine.cdlv((DrawingFeatureBase*)pDCF, pos, 0);
                }
                else
                {
                    pos = DrawComponent2dFeatureDefine.cdlv((DrawingFeatureBase*)pDCF, pos, 0);
                    while(pos != -1)
                    {
                        Feature2dBase* pF=DrawComponent2dFeatureDefine.bxoj((DrawingFeatureBase*)pDCF, pos);

                        // Null features are skipped. A feature is accepted when bxik of its type
                        // and the filter mask is non-zero.
                        if (pF!=null && (Feature2dBase.bxik(Feature2dBase.bwya(pF),(uint)filters) !=0)) break;

                        pos = DrawComponent2dFeatureDefine.cdlv((DrawingFeatureBase*)pDCF, pos, 0);
                    }        
                }
                // -1 means no further child was accepted, and null is returned.
                if (pos != -1)
                    return GetShapeByPosition(pos);

                GC.KeepAlive(this);
            }
            return null;
        }

        public override Shape GetNextShape(Shape shape)
        {
            return GetNextShape(shape, ShapeTypeFilters.All);
        }

        /// <summary>
        /// Reads master once into a local, so the check and the call use the same reference. A null
        /// master throws ObjectDisposedException.
        /// </summary>
        protected void EnsureObject()
        {
            MasterDrawComponentClass tmp = master;

            if (tmp != null)
            {
                tmp.EnsureObject();
                GC.KeepAlive(this);
            }
            else
                throw new System.ObjectDisposedException("");
        }

        /// <summary>
        /// Returns null when the master is gone, when no feature is at pos, or when CreateShape
        /// builds nothing for the feature type.
        /// </summary>
        protected Shape GetShapeByPosition(long pos)
        {
            Shape rval;

            unsafe
            {
                MasterDrawComponentClass masterTmp = master;

                if (masterTmp == null) return null;

                Feature2dBase* pFC = DrawComponent2dFeatureDefine.bxoj((DrawingFeatureBase*)masterTmp.GetNativeDrawComponent(), pos);

                if (pFC == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                FeatureType fType = Feature2dBase.bwya(pFC);

                if (childShapeList == null)
                    childShapeList = new Dictionary<long, Shape>();

                if (childShapeList.ContainsKey(pos))
                {
                    Shape tmpShape = childShapeList[pos];

                    if (tmpShape != null)
                    {
                        // A cached wrapper whose class no longer fits the feature type is dropped
                        // and rebuilt. So the same position can hold a different kind of shape
                        // over time.
                        if (tmpShape.GetType() == ShapeClass.GetShapeClassType(fType))
                        {
                            GC.KeepAlive(this);
                            return tmpShape;
                        }
                        else
                            childShapeList[pos] = null;
                    }
                }
        
                rval = ShapeClass.CreateShape(fType);

                if (rval == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                IShapeClassAdaptor adp = (IShapeClassAdaptor)rval;

                MasterDrawComponentClass tmp = master;
                // The new wrapper is bound to the master and the position before it is cached, so
                // later lookups return this same object.
                adp.SetMasterDrawComponentShape((DocumentClass)tmp.Document, tmp, pos);

                childShapeList[pos] = rval;

                GC.KeepAlive(this);
            }
            return rval;
        }
    }
}
