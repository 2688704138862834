namespace ObleTia.WelnoRex
{
    /// <summary>A shape that is a curve, with its parameter range.</summary>
    public abstract class CurveShape : BasicShape
    {
        public abstract double StartParameter { get; }

        public abstract double EndParameter { get; }

        public abstract bool IsPeriodic { get; }

        public abstract double Period { get; }
    }
}
