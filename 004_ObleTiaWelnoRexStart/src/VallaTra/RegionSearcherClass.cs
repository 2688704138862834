/*
 * Wraps a native region searcher pointer together with its owning document. EnsureObject throws
 * ObjectDisposedException once doc is cleared. Destroy finalizes the native side and clears doc,
 * so repeated Dispose calls do nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra;

internal partial class RegionSearcherClass: ObleTia.WelnoRex.Geometry.RegionSearcher, IDisposable {
	protected DocumentClass doc;
	protected unsafe RegionSearcher *nativeRegionSearcher;

	private void Destroy() {
		if (this.doc != null) {
			this.FinalizeNative();
			this.doc = null;
		}
	}

	public override Document Document { get
	{
		this.EnsureObject();
		return this.doc;
	}}

	protected void EnsureObject() {
		if (this.doc != null) {
			this.doc.EnsureObject();
			GC.KeepAlive((object) this);
		} else throw new ObjectDisposedException("");
	}

#region boilerplate
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
		if (disposing)
			this.Destroy();
		else
			this.FinalizeNative();
	}

    public sealed override void Dispose() {
        Dispose(true);
        // Destroy has already released the native searcher, so finalization is suppressed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
#endregion
}
