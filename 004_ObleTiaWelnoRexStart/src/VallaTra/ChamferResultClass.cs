/*
 * Holds the outcome of a chamfer between two shapes: a success flag, the chamfer line, and a trim
 * state and trimmed shape for each input shape. The values are set once by a constructor and then
 * only read through the overridden properties.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VallaTra
{
    internal class ChamferResultClass : ChamferResult
    {
        protected bool succeeded;

        protected LineShape chamferShape;

        /// <summary>
        /// Fields ending in 1 describe the first input shape and fields ending in 2 describe the
        /// second; the properties keep that same pairing.
        /// </summary>
        protected ShapeTrimState shapeTrimState1;

        protected BasicShape trimmedShape1;

        protected ShapeTrimState shapeTrimState2;

        protected BasicShape trimmedShape2;

        /// <summary>
        /// Each argument is stored as given, with no null or consistency checks, so a result can
        /// report success and still hold null shapes. The bool is marshalled as one byte.
        /// </summary>
        public ChamferResultClass([MarshalAs(UnmanagedType.U1)] bool succeeded, LineShape chamferShape, ShapeTrimState shapeTrimState1, BasicShape trimmedShape1, ShapeTrimState shapeTrimState2, BasicShape trimmedShape2)
        {
            this.succeeded = succeeded;
            this.chamferShape = chamferShape;
            this.shapeTrimState1 = shapeTrimState1;
            this.trimmedShape1 = trimmedShape1;
            this.shapeTrimState2 = shapeTrimState2;
            this.trimmedShape2 = trimmedShape2;
        }

        /// <summary>
        /// Builds an empty failure result: Succeeded is false, ChamferShape and both trimmed shapes
        /// are null, and both trim states are Unspecified.
        /// </summary>
        public ChamferResultClass()
        {
            this.succeeded = false;
            this.chamferShape = null;
            this.shapeTrimState1 = ShapeTrimState.Unspecified;
            this.trimmedShape1 = null;
            this.shapeTrimState2 = ShapeTrimState.Unspecified;
            this.trimmedShape2 = null;
        }

        /// <summary>
        /// Nothing in the class writes the fields after construction, so every getter returns the
        /// constructor's value.
        /// </summary>
        public override bool Succeeded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.succeeded;
            }
        }

        public override ShapeTrimState ShapeTrimState1
        {
            get
            {
                return this.shapeTrimState1;
            }
        }

        public override ShapeTrimState ShapeTrimState2
        {
            get
            {
                return this.shapeTrimState2;
            }
        }

        public override LineShape ChamferShape
        {
            get
            {
                return this.chamferShape;
            }
        }

        public override BasicShape TrimmedShape1
        {
            get
            {
                return this.trimmedShape1;
            }
        }

        public override BasicShape TrimmedShape2
        {
            get
            {
                return this.trimmedShape2;
            }
        }
    }
}
