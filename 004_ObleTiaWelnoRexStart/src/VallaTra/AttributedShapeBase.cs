/*
 * Reads a shape's display attributes and curve-parameter data from its native feature on every
 * access, and nothing is kept in managed fields. Each getter first calls EnsureObject, which
 * throws ObjectDisposedException if the backing feature is missing or no longer maps to this
 * class. It then resolves the pointer again through GetNativeFeature. The item properties map the
 * raw number to an entry in the owning document's color, linetype or linewidth table. The matching
 * number properties return the raw value in every mode, temporary shapes included.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal abstract class AttributedShapeBase : ShapeBase4
    {
        #region "Public Expressions"
            public override ColorItem Color
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();

                        // Temporary shapes are not mapped through the document table, so the
                        // property yields null for them, while ColorNumber still returns their raw
                        // number.
                        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                        {
                            int colorNumber = Module1.bxns(GetNativeFeature());
                            ColorItem result = doc.Colors.GetColorByNumber(colorNumber);
                            // Keeps this wrapper reachable until the native read and the table
                            // lookup are done, so it cannot be collected while its feature pointer
                            // is in use.
                            GC.KeepAlive(this);
                            return result;
                        }

                        return null;
                    }
                }
            }

            public override LinetypeItem Linetype
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();

                        // This follows the same pattern as Color: Module1.bxnt supplies the number
                        // here and in LinetypeNumber, and temporary shapes get null.
                        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                        {
                            int linetypeNumber = Module1.bxnt(GetNativeFeature());
                            LinetypeItem result = doc.Linetypes.GetLinetypeByNumber(linetypeNumber);
                            GC.KeepAlive(this);
                            return result;
                        }

                        return null;
 
                    }
                }
            }

            public override LinewidthItem Linewidth
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();

                        // Module1.bxnu supplies the number here and in LinewidthNumber, and the
                        // table lookup is skipped for temporary shapes.
                        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                        {
                            int linewidthNumber = Module1.bxnu(GetNativeFeature());
                            LinewidthItem result = doc.Linewidths.GetLinewidthByNumber(linewidthNumber);
                            GC.KeepAlive(this);
                            return result;
                        }

                        return null;
 
                    }
                }
            }

            public override int ColorNumber
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();
                        // The native call yields a short, which is widened to int on return. It is
                        // the same value that Color resolves through the document table.
                        short result = Module1.bxns(GetNativeFeature());
                        GC.KeepAlive(this);
                        return result;
                    }
                }
            }

            public override int LinetypeNumber
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();

                        short result = Module1.bxnt(GetNativeFeature());
                        GC.KeepAlive(this);
                        return result;

                    }
                }
            }

            public override int LinewidthNumber
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();

                        short result = Module1.bxnu(GetNativeFeature());
                        GC.KeepAlive(this);
                        return result;
 
                    }
                }
            }

            public override double StartParameter
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();
                        // Element 0 of the native parameter range. Each call queries the whole
                        // range again, so reading both ends costs two native calls.
                        return NativeMethods.FeatureGetParameterRange(GetNativeFeature())[0];
                    }
                }
            }

            public override double EndParameter
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();
                        // Element 1 of the same range that StartParameter reads.
                        return NativeMethods.FeatureGetParameterRange(GetNativeFeature())[1];
                    }
                }
            }

            public override bool IsPeriodic
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    unsafe
                    {
                        EnsureObject();
                        // Only the boolean result is kept. The period written to the out argument
                        // is discarded here and is read by Period instead.
                        return NativeMethods.FeatureIsPeriodic(GetNativeFeature(), out _);
                    }
                }
            }

            public override double Period
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();
                        // The boolean result is ignored, so the out value is returned whatever
                        // FeatureIsPeriodic reports about periodicity.
                        NativeMethods.FeatureIsPeriodic(GetNativeFeature(), out double period);
                        return period;
                    }
                }
            }
        #endregion
    }
}
