/*
 * Holds a region search outcome, a success flag and the region shape found, both fixed at
 * construction; the parameterless constructor gives a failed result with a null shape.
 */
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra;

internal class RegionSearchResultClass : RegionSearchResult {
	protected bool succeeded;
	protected RegionShape regionShape;

	public RegionSearchResultClass([MarshalAs(UnmanagedType.U1)] bool succeeded, RegionShape regionShape) {
		this.succeeded = succeeded;
		this.regionShape = regionShape;
	}

	public RegionSearchResultClass() {
		this.succeeded = false;
		this.regionShape = (RegionShape) null;
	}

	public override bool Succeeded { [return: MarshalAs(UnmanagedType.U1)] get
	{
		return this.succeeded;
	}}

	public override RegionShape RegionShape { get
	{
		return this.regionShape;
	}}
}
