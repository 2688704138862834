namespace ObleTia.WelnoRex.Command
{
    /// <summary>A command of the program.</summary>
    public abstract class Command
    {
        public abstract CommandParameterGroupCollection ParameterGroups { get; }

        public abstract CommandParameterGroup CurrentParameterGroup { set; }

        public abstract int CurrentParameterGroupIndex { get; set; }

        public abstract ParameterItemCollection ParameterItems { get; }

        public abstract void DrawShapeRubberBand(Shape shape);

        /// <summary>Raised when the view draws the running command.</summary>
        public abstract event CommandDrawEventHandler Draw;
    }
}
