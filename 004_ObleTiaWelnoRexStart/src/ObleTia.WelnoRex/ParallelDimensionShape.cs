namespace ObleTia.WelnoRex
{
    /// <summary>A parallel dimension: a linear dimension along the line of its two points.</summary>
    public abstract class ParallelDimensionShape : LinearDimensionShape
    {
    }
}
