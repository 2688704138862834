/*
 * A concrete drawing that passes its document and drawing id to DrawingBase and adds nothing more.
 */
namespace VallaTra
{
	internal class DrawingClass : DrawingBase
	{
		/// <summary>
		/// Private, so only code inside DrawingClass can create instances.
		/// </summary>
		private DrawingClass(DocumentClass doc, int drawingId)
			: base(doc, drawingId)
		{
		}
	}
}
