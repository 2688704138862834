using System;

namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>Finds the closed region of a drawing's shapes around a point.</summary>
    public abstract class RegionSearcher : IDisposable
    {
        public abstract Document Document { get; }

        public abstract RegionSearchResult Search(Drawing drawing, Point2d point);

        public abstract void Dispose();
    }
}
