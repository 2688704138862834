/*
 * Specializes the drawing wrapper for paper drawings, reading paper size, orientation and print
 * scale from the native feature viewed as Paper2dFeature.
 */
using System;
using System.Drawing.Text;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal class PaperClass : DrawingAdaptorBase
    {
        public PaperClass(DocumentClass doc, Int32 drawingId) : base(doc, drawingId)
        {
            // Paper is the class type EnsureObject pairs with the native DealDrawing type.
            drawingClassType = IDrawingClassAdaptor.DrawingClassType.Paper;
        }

        public override PaperType PaperType
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    // Defaults to other, so any native size besides A0 through A4 reports other.
                    PaperType rType = PaperType.other;
                    PaperSizeType papertype = ((Paper2dFeature*)GetNativeDrawingFeature())->GetPaperSizeType();
                    switch(papertype)
                    {
                        case PaperSizeType.A0:{ rType = PaperType.A0; }break;
                        case PaperSizeType.A1:{ rType = PaperType.A1; }break;
                        case PaperSizeType.A2:{ rType = PaperType.A2; }break;
                        case PaperSizeType.A3:{ rType = PaperType.A3; }break;
                        case PaperSizeType.A4:{ rType = PaperType.A4; }break;
                    }
                    GC.KeepAlive(this);
                    return rType;
                }
            }
        }

        public override Boolean Landscape
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    // Any orientation other than Landscape reports false.
                    Boolean flag = ((Paper2dFeature*)GetNativeDrawingFeature())->GetPaperOrientType() == 
                                PaperOrientType.Landscape;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override Double PrintScale
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    // Returned exactly as the native feature stores it, with no conversion.
                    Double d = ((Paper2dFeature*)GetNativeDrawingFeature())->GetPrintScale();
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }
    }
}
