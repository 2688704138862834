namespace VallaTra
{
    // Only what VallaTra.cs's ShapeAttributeClass (compiled with AddInManagerClass, in the same file) calls;
    // the class itself (XDatabase/VallaTra/AttributeCollections.cs) comes with the shapes, which replace this.
    internal partial class ShapeAttributeCollectionClass
    {
        public unsafe FeatureAttribute* GetNativeAttribute()
        {
            return null;
        }

        public unsafe FeatureAttribute* GetNativeComponentDefineAttribute()
        {
            return null;
        }

        public ShapeAttributeClass.AttributeClassType GetAttributeClassType()
        {
            return ShapeAttributeClass.AttributeClassType.Temporary;
        }

        public void EnsureObject()
        {
        }
    }
}
