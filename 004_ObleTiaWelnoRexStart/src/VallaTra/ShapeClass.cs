using ObleTia.WelnoRex;

namespace VallaTra
{
    // Creates the shape class of a feature type. The shape classes come with the shapes
    // (a later part); until one is compiled in for a type, there is none to create.
    internal static class ShapeClass
    {
        public static Shape CreateShape(FeatureType type)
        {
            return null;
        }
    }
}
