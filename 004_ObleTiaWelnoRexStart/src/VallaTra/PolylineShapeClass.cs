namespace VallaTra
{
	// The polyline shape class: the leaf over the template's copy NativeShapeBase8 and StyledShapeBase4.
	internal class PolylineShapeClass : StyledShapeBase4
	{
	}
}
