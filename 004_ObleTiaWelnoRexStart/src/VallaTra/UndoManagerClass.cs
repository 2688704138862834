/*
 * Drives a document's native undo history. State queries turn native integer results into bools by
 * testing for nonzero. Actions throw InvalidOperationException when the native call returns 0.
 * Each query and action first calls EnsureObject, which throws ObjectDisposedException when doc is
 * null and otherwise defers to the document's own check.
 */
using ObleTia.WelnoRex;

namespace VallaTra;

using System;
 using Module1 = Library.Module1;
using MFCMIFC80;
using ObleTia.WelnoRex.VstaIntegration;
using Library;

internal unsafe partial class UndoManagerClass : UndoManager
{
	protected DocumentClass doc;

	public override bool CanUndo
	{
		get
		{
			EnsureObject();
			bool result = Module1.bzwu(GetNativeDrawDocument()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool CanRedo
	{
		get
		{
			EnsureObject();
			bool result = Module1.bzwt(GetNativeDrawDocument()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override Document Document
	{
		get
		{
			EnsureObject();
			return doc;
		}
	}

	public override bool IsUndoing
	{
		get
		{
			EnsureObject();
			bool result = Module1.cdpb(GetNativeDrawDocument()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool IsRedoing
	{
		get
		{
			EnsureObject();
			bool result = Module1.cdpa(GetNativeDrawDocument()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool IsInUndoUnit
	{
		get
		{
			EnsureObject();
			bool result = Module1.byqx(GetNativeDrawDocument()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public UndoManagerClass(DocumentClass doc)
	{
		this.doc = doc;
	}

	public override void BeginUndoUnit()
	{
		EnsureObject();
		// Called with 0L and 0; a 0 result is treated as failure.
		if (Module1.bxac(GetNativeDrawDocument(), 0L, 0) == 0)
		{
			throw new InvalidOperationException();
		}
		GC.KeepAlive(this);
	}

	public override void EndUndoUnit()
	{
		EnsureObject();
		if (Module1.bwzz(GetNativeDrawDocument()) == 0)
		{
			throw new InvalidOperationException();
		}
		GC.KeepAlive(this);
	}

	public override void Undo()
	{
		EnsureObject();
		// Passes 1 to the native call and throws when the call returns 0; Redo follows the same
		// pattern.
		if (Module1.ccek(GetNativeDrawDocument(), 1) == 0)
		{
			throw new InvalidOperationException();
		}
		GC.KeepAlive(this);
	}

	public override void Redo()
	{
		EnsureObject();
		if (Module1.ccpm(GetNativeDrawDocument(), 1) == 0)
		{
			throw new InvalidOperationException();
		}
		GC.KeepAlive(this);
	}

	public override void Clear()
	{
		EnsureObject();
		// Unlike the other actions, this one does not check the native result, so Clear never
		// throws InvalidOperationException.
		Module1.bzbk(GetNativeDrawDocument());
		GC.KeepAlive(this);
	}

	public void EnsureObject()
	{
		if (doc == null)
		{
			throw new ObjectDisposedException("");
		}
		doc.EnsureObject();
		GC.KeepAlive(this);
	}
}
