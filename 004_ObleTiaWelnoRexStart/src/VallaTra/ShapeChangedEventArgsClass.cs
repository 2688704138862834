/*
 * Event data for a shape change, carrying the new shape in the base field together with the shape
 * as it was before.
 */
using System.Runtime.CompilerServices;
using ObleTia.WelnoRex;

namespace VallaTra;

internal class ShapeChangedEventArgsClass : ShapeChangedEventArgs
{
    protected Shape oldShape;

    public override Shape OldShape => oldShape;

    public ShapeChangedEventArgsClass(Shape shape, Shape oldShape)
    {
        this.oldShape = null;
        base.shape = shape;
        this.oldShape = oldShape;
    }
}
