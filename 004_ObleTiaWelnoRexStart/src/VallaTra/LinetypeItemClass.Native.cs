/*
 * Reads a linetype's name and pitches from the native linetype table, finding the entry by
 * linetypeNumber on every call and reaching the document through the owning linetype collection.
 */
using System;

namespace VallaTra
{
    unsafe internal partial class LinetypeItemClass
    {
        public override string Name
        {
            get
            {
                EnsureObject();

                string result = NativeMethods.LinetypeGetName(GetNativeLinetype());
                // KeepAlive keeps this object reachable until the native call that used its
                // pointer has returned.
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double[] Pitches
        {
            get
            {
                EnsureObject();

                double[] result = NativeMethods.LinetypeGetPitches(GetNativeLinetype());
                GC.KeepAlive(this);
                return result;
            }
        }

        public LineTypeFeature* GetNativeLinetype()
        {
            LineTypeFeatureTable* table = GetNativeLinetypeTable();
            // Maps the ID to a table index, then the index to the feature; linetypeNumber is cast
            // to short, so in an unchecked context 32768 becomes -32768.
            return table->GetLineType(table->GetLineTypeIndexByLineTypeID((short)linetypeNumber));
        }

        public Draw2dDocument* GetNativeDrawDocument()
        {
            return linetypes.GetNativeDrawDocument();
        }
    }
}
