/*
 * Runs a chamfer between two picked shapes and returns a ChamferResult. The class holds a native
 * FeatureChamfering pointer and a managed TrimMode. Both public Execute overloads funnel into one
 * seven-argument Execute that takes a leading integer selecting how the lengths are read. Disposal
 * follows the standard pattern: Dispose() calls Dispose(true) and suppresses finalization. Both
 * branches of Dispose(bool) call cgci.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace VallaTra
{
    internal partial class ShapeChamferClass : ShapeChamfer, IDisposable
    {
        protected unsafe FeatureChamfering* nativeChamfer;

        protected TrimMode trimMode;

        public override TrimMode TrimMode
        {
            get
            {
                return this.trimMode;
            }
            set
            {
                this.trimMode = value;
            }
        }

        public override ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, double sideLength1, double sideLength2)
        {
            // The two-sided form passes 1, followed by both side lengths.
            return this.Execute(shape1, pickPoint1, shape2, pickPoint2, 1, sideLength1, sideLength2);
        }

        public override ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, double faceLength)
        {
            // The single-length form passes 0 and the face length, with 0.0 in the second length
            // slot.
            return this.Execute(shape1, pickPoint1, shape2, pickPoint2, 0, faceLength, 0.0);
        }

        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets this method's handlers see corrupted-state
        /// exceptions raised from native code. The disposing branch runs ReleaseManaged before
        /// cgci.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManaged();
                this.cgci();
            }
            else
            {
                try
                {
                    this.cgci();
                }
                finally
                {
                    // base.Finalize(): the base finalizer runs by itself (C# forbids the call)
                }
            }
        }

        public sealed override void Dispose()
        {
            this.Dispose(true);
            // SuppressFinalize stops the runtime from finalizing this object once it has been
            // disposed explicitly.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void ReleaseManaged()
        {
        }
    }
}
