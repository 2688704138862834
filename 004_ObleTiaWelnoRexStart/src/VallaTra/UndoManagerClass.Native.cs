/*
 * Lets the undo manager reach its document's native drawing document.
 */
namespace VallaTra;

internal unsafe partial class UndoManagerClass
{
	public Draw2dDocument* GetNativeDrawDocument()
	{
		return doc.GetNativeDrawDocument();
	}
}
