/*
 * Adds style and curve-parameter reads on top of ShapeBase. Color, linetype and linewidth are read
 * from the native feature as raw numbers and, for non-temporary shapes, also resolved to items in
 * the document's tables. The parameter range and periodicity come from the NativeMethods helpers.
 * Every getter runs EnsureObject first, so a stale wrapper throws before any native read.
 */
namespace VallaTra {
    using System;
    using System.Runtime.InteropServices;
    using ObleTia.WelnoRex;

    internal abstract class StyledShapeBase : ShapeBase {
        public StyledShapeBase() {
        }

        /// <summary>
        /// Temporary shapes get null because there is no document table to resolve the number
        /// against, though ColorNumber still reads the raw value.
        /// </summary>
        public unsafe override ColorItem Color {
            get {
                this.EnsureObject();
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) {
                    return null;
                }
                var num = Module1.bxns(this.GetNativeFeature());
                var item = this.doc.Colors.GetColorByNumber(num);
                GC.KeepAlive(this);
                return item;
            }
        }

        public unsafe override LinetypeItem Linetype {
            get {
                this.EnsureObject();
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) {
                    return null;
                }
                var num = Module1.bxnt(this.GetNativeFeature());
                var item = this.doc.Linetypes.GetLinetypeByNumber(num);
                GC.KeepAlive(this);
                return item;
            }
        }

        public unsafe override LinewidthItem Linewidth {
            get {
                this.EnsureObject();
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) {
                    return null;
                }
                var num = Module1.bxnu(this.GetNativeFeature());
                var item = this.doc.Linewidths.GetLinewidthByNumber(num);
                GC.KeepAlive(this);
                return item;
            }
        }

        /// <summary>
        /// The native value is a short and is widened to int, so table numbers outside the short
        /// range cannot occur here.
        /// </summary>
        public unsafe override int ColorNumber {
            get {
                this.EnsureObject();
                short colorNumber = Module1.bxns(this.GetNativeFeature());
                GC.KeepAlive(this);
                return colorNumber;
            }
        }

        public unsafe override int LinetypeNumber {
            get {
                this.EnsureObject();
                short linetypeNumber = Module1.bxnt(this.GetNativeFeature());
                GC.KeepAlive(this);
                return linetypeNumber;
            }
        }

        public unsafe override int LinewidthNumber {
            get {
                this.EnsureObject();
                short linewidthNumber = Module1.bxnu(this.GetNativeFeature());
                GC.KeepAlive(this);
                return linewidthNumber;
            }
        }

        /// <summary>
        /// FeatureGetParameterRange returns the range as an array whose element 0 is the start and
        /// element 1 is the end; EndParameter reads the same call.
        /// </summary>
        public unsafe override double StartParameter {
            get {
                this.EnsureObject();
                return NativeMethods.FeatureGetParameterRange(this.GetNativeFeature())[0];
            }
        }

        public unsafe override double EndParameter {
            get {
                this.EnsureObject();
                return NativeMethods.FeatureGetParameterRange(this.GetNativeFeature())[1];
            }
        }

        public unsafe override bool IsPeriodic {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                this.EnsureObject();
                return NativeMethods.FeatureIsPeriodic(this.GetNativeFeature(), out _);
            }
        }

        /// <summary>
        /// Uses the same call as IsPeriodic but keeps the out value and discards the flag, so the
        /// result is whatever the helper writes even for a non-periodic curve.
        /// </summary>
        public unsafe override double Period {
            get {
                this.EnsureObject();
                NativeMethods.FeatureIsPeriodic(this.GetNativeFeature(), out double period);
                return period;
            }
        }
    }
}
