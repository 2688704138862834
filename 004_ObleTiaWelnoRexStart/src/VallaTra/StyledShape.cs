/*
 * Adds style and curve-parameter properties to the shape base. The style getters read color,
 * linetype and linewidth numbers from the native feature through Module1. For non-Temporary shapes
 * they resolve those numbers to items in the document's Colors, Linetypes and Linewidths tables.
 * Temporary shapes get null items, but their raw numbers are still read. Parameter range and
 * periodicity come from NativeMethods calls on the same feature, made after EnsureObject.
 */
using System;

namespace VallaTra
{
    abstract class StyledShape : ShapeBase3
    {
        public StyledShape()
        {
        }
        public override unsafe ObleTia.WelnoRex.ColorItem Color
        {
            get
            {
                this.EnsureObject();
                ObleTia.WelnoRex.ColorItem result;
                // Temporary shapes have no document tables to look the number up in, so null is
                // returned.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    result = null;
                }
                else
                {
                    int colorNum;
                    { colorNum = Module1.bxns(this.GetNativeFeature()); }
                    ObleTia.WelnoRex.ColorItem color;
                    { color = this.doc.Colors.GetColorByNumber(colorNum); }
                    { GC.KeepAlive(this); }
                    result = color;
                }
                return result;
            }
        }
        public override unsafe ObleTia.WelnoRex.LinetypeItem Linetype
        {
            get
            {
                this.EnsureObject();
                ObleTia.WelnoRex.LinetypeItem result;
                // Same rule as Color: Temporary shapes get no linetype item.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    result = null;
                }
                else
                {
                    int linetypeNum;
                    { linetypeNum = Module1.bxnt(this.GetNativeFeature()); }
                    ObleTia.WelnoRex.LinetypeItem linetype;
                    { linetype = this.doc.Linetypes.GetLinetypeByNumber(linetypeNum); }
                    { GC.KeepAlive(this); }
                    result = linetype;
                }
                return result;
            }
        }
        public override unsafe ObleTia.WelnoRex.LinewidthItem Linewidth
        {
            get
            {
                this.EnsureObject();
                ObleTia.WelnoRex.LinewidthItem result;
                // Same rule as Color: Temporary shapes get no linewidth item.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    result = null;
                }
                else
                {
                    // The linewidth number comes back as a 16-bit value and is widened to int for
                    // the table lookup, as LinewidthNumber also does.
                    Int16 linewidthNum;
                    { linewidthNum = Module1.bxnu(this.GetNativeFeature()); }
                    ObleTia.WelnoRex.LinewidthItem linewidth;
                    { linewidth = this.doc.Linewidths.GetLinewidthByNumber((int)linewidthNum); }
                    { GC.KeepAlive(this); }
                    result = linewidth;
                }
                return result;
            }
        }
        /// <summary>
        /// The raw numbers are read for every kind, Temporary included, with no table lookup.
        /// </summary>
        public override unsafe int ColorNumber
        {
            get
            {
                this.EnsureObject();
                int result;
                { result = Module1.bxns(this.GetNativeFeature()); }
                { GC.KeepAlive(this); }
                return result;
            }
        }
        public override unsafe int LinetypeNumber
        {
            get
            {
                this.EnsureObject();
                int result;
                { result = Module1.bxnt(this.GetNativeFeature()); }
                { GC.KeepAlive(this); }
                return result;
            }
        }
        public override unsafe int LinewidthNumber
        {
            get
            {
                this.EnsureObject();
                int result;
                { result = Module1.bxnu(this.GetNativeFeature()); }
                { GC.KeepAlive(this); }
                return result;
            }
        }
        public override unsafe double StartParameter
        {
            get
            {
                this.EnsureObject();
                // Index 0 of the range array is returned as the start and index 1, read by
                // EndParameter, as the end. Each getter makes its own native call.
                return NativeMethods.FeatureGetParameterRange(this.GetNativeFeature())[0];
            }
        }
        public override unsafe double EndParameter
        {
            get
            {
                this.EnsureObject();
                return NativeMethods.FeatureGetParameterRange(this.GetNativeFeature())[1];
            }
        }
        public override unsafe bool IsPeriodic
        {
            get
            {
                this.EnsureObject();
                // Only the boolean result is used, and the period output is discarded.
                return NativeMethods.FeatureIsPeriodic(this.GetNativeFeature(), out _);
            }
        }
        public override unsafe double Period
        {
            get
            {
                this.EnsureObject();
                // The boolean result is ignored, so Period returns the value FeatureIsPeriodic
                // writes even when the feature is not periodic.
                NativeMethods.FeatureIsPeriodic(this.GetNativeFeature(), out double period);
                return period;
            }
        }
    }

}
