/*
 * Event data for grouping: it stores the shape and a group id, and finds the DrawGroup anew
 * through Module1.FindDrawGroupShape on each access instead of caching it.
 */
using System;
using System.Runtime.CompilerServices;
using ObleTia.WelnoRex;

namespace VallaTra;

internal class ShapeGroupedEventArgsClass : ShapeGroupedEventArgs
{
    private int groupID;

    public override DrawGroupShape DrawGroup
    {
        get
        {
            DrawGroupShape drawGroupShape = Module1.FindDrawGroupShape(base.shape, groupID);
            GC.KeepAlive(this);
            return drawGroupShape;
        }
    }

    public ShapeGroupedEventArgsClass(Shape shape, int groupID)
    {
        base.shape = shape;
        this.groupID = groupID;
    }
}
