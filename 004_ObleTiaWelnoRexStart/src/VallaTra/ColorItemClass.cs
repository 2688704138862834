/*
 * Represents one numbered entry of a document's colour table, keeping the owning collection and
 * the number and going to the native document on every access. EnsureObject throws
 * ObjectDisposedException once the native draw document is gone. RGB packs red in the low byte,
 * green in the next and blue in the third, and R, G and B unpack those bytes.
 */
using System;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;

namespace VallaTra
{
	internal partial class ColorItemClass : ColorItem
	{
		protected ColorItemCollectionClass colors;
		protected int colorNumber;

		public ColorItemClass(ColorItemCollectionClass colors, int colorNumber)
		{
			this.colors = colors;
			this.colorNumber = colorNumber;
		}

		public override int Number
		{
			get
			{
				this.EnsureObject();
				return this.colorNumber;
			}
		}

		public override Document Document
		{
			get
			{
				this.EnsureObject();
				Document document = this.colors.Document;
				GC.KeepAlive(this);
				return document;
			}
		}

		public override bool IsSystemColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// Numbers 1 to 16 count as system colours, and the RGB setter refuses them.
				return this.colorNumber >= 1 && this.colorNumber <= 16;
			}
		}

		public override bool IsLayerColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Number 0 marks the layer colour; this check reads only the stored number and
				// never touches the document.
				return this.colorNumber == 0;
			}
		}

		public override unsafe int RGB
		{
			get
			{
				this.EnsureObject();
				uint num = Module1.bzbp(Module1.bxyj(this.GetNativeColorTable(), (short)this.colorNumber));
				GC.KeepAlive(this);
				return (int)num;
			}
			set
			{
				this.EnsureObject();
				if (this.IsSystemColor)
				{
					throw new NotSupportedException();
				}
				// A zero result from the native write means it failed, and that is surfaced as
				// InvalidOperationException.
				if (Module1.ccsl(this.GetNativeDrawDocument(), (short)this.colorNumber, (uint)value, 1) == 0)
				{
					throw new InvalidOperationException();
				}
				GC.KeepAlive(this);
			}
		}

		public override void SetRGB(byte r, byte g, byte b)
		{
			// For example, r 255, g 128, b 0 gives 255 | 32768 = 33023, which is 0x0080FF.
			this.RGB = (int)(r | g << 8 | b << 16);
		}

		public override byte R
		{
			get
			{
				return (byte)this.RGB;
			}
		}

		public override byte G
		{
			get
			{
				// The ushort cast keeps the low 16 bits, so the shift leaves only the green byte.
				return (byte)((ushort)this.RGB >> 8);
			}
		}

		public override byte B
		{
			get
			{
				return (byte)(this.RGB >> 16);
			}
		}

		public unsafe ColorFeatureTable* GetNativeColorTable()
		{
			Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
			// Returns null instead of throwing when the document is gone, so callers must check
			// the result.
			if (nativeDrawDocument == null)
			{
				return null;
			}
			ColorFeatureTable* colors = Module1.bxjx(nativeDrawDocument);
			GC.KeepAlive(this);
			return colors;
		}

		protected unsafe void EnsureObject()
		{
			if (this.GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
		}
	}
}
