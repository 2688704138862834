namespace ObleTia.WelnoRex
{
    /// <summary>What a chamfer made: the chamfer line, and the two shapes as they were trimmed.</summary>
    public abstract class ChamferResult
    {
        public abstract bool Succeeded { get; }

        public abstract ShapeTrimState ShapeTrimState1 { get; }

        public abstract ShapeTrimState ShapeTrimState2 { get; }

        public abstract LineShape ChamferShape { get; }

        public abstract BasicShape TrimmedShape1 { get; }

        public abstract BasicShape TrimmedShape2 { get; }
    }
}
