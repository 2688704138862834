/*
 * Represents a master drawing component under edit and resolves the MasterDrawComponent it belongs
 * to.
 */
using System;
using System.Drawing.Text;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal class EditingMasterDrawComponentClass : MasterDrawingBase
    {
        public EditingMasterDrawComponentClass(DocumentClass doc, Int32 drawingId) : base(doc, drawingId)
        {
            // Tagging the wrapper as MasterDrawComponent makes EnsureObject accept only native
            // MasterPic drawings.
            drawingClassType = IDrawingClassAdaptor.DrawingClassType.MasterDrawComponent;
        }

        public override MasterDrawComponent MasterDrawComponent
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    Draw2dDocument* pDocment = GetNativeDrawDocument();
                    // The feature is read as DrawComponent2dFeatureDefine to get the master
                    // component ID, which is then resolved through the document's
                    // MasterDrawComponents collection.
                    Int32 num = ((DrawComponent2dFeatureDefine*)GetNativeDrawingFeature())->GetMasterDrawComponentID();
                    MasterDrawComponent masterDrawComponent = ((MasterDrawComponentCollectionClass)this.doc.MasterDrawComponents).GetMasterDrawComponentByID(num);
                    GC.KeepAlive(this);
                    return masterDrawComponent;
                }
            }
        }
    }
}
