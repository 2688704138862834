namespace ObleTia.WelnoRex
{
    /// <summary>An attribute of a shape (declared here only as far as VallaTra.cs's ShapeAttributeClass needs it to compile; the shapes bring the rest).</summary>
    public abstract class ShapeAttribute
    {
        public abstract bool IsTemporary { get; }
    }
}
