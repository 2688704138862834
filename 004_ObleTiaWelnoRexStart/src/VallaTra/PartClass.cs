/*
 * Concrete part drawing wrapper that tags itself as Part, so EnsureObject accepts only native
 * PartDrawing drawings.
 */
using System;
using System.Drawing.Text;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal class PartClass : PartDrawingBase
    {
        public PartClass(DocumentClass doc, Int32 drawingId) : base(doc, drawingId)
        {
            drawingClassType = IDrawingClassAdaptor.DrawingClassType.Part;
        }
    }
}
