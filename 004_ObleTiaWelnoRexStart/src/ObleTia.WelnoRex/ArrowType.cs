namespace ObleTia.WelnoRex
{
    /// <summary>The arrow at the end of a lead or a dimension line.</summary>
    public enum ArrowType
    {
        ARROW_UNDEF = -1,
        ARROW_NONE,
        ARROW_OPEN,
        ARROW_ORIGIN,
        ARROW_DOT,
        ARROW_DOT_BLANK,
        ARROW_BOXFILLED,
        ARROW_CLOSED_FILLED,
        ARROW_DOT_SMALL,
        ARROW_ORIGIN_BLANK,
        ARROW_SMALL,
        ARROW_ORIGIN_SMALL,
        ARROW_CLOSED_BLANK,
        ARROW_DATUMTRIANGLEFILLED,
        ARROW_DATUMTRIANGLE
    }
}
