namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>What a region search found: a temporary region shape.</summary>
    public abstract class RegionSearchResult
    {
        public abstract bool Succeeded { get; }

        public abstract RegionShape RegionShape { get; }
    }
}
