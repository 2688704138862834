/*
 * Stores the owning document and whether this is the default selection filter.
 */
using ObleTia.WelnoRex;

namespace VallaTra;

internal class SelectionFilterClass : SelectionFilter
{
	protected DocumentClass doc;

	protected bool isDefault;

	public SelectionFilterClass(DocumentClass doc, bool isDefault)
	{
		this.doc = doc;
		this.isDefault = isDefault;
	}
}
