/*
 * Gets the native drawing document through the item's color collection.
 */
namespace VallaTra
{
	internal partial class ColorItemClass
	{
		public unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			return this.colors.GetNativeDrawDocument();
		}
	}
}
