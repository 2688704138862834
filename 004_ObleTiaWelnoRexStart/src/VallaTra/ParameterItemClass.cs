/*
 * Translates between two parameter-kind enums, CommandParameterType from DJ2Command and
 * ParameterItemType from ObleTia.WelnoRex.Command, and builds a concrete parameter item object for
 * a given ParameterItemType. Both ConvertParameterItemType overloads cover the same fifteen kinds
 * by name, so converting one of those kinds one way and back returns the same kind.
 * CreateParameterItem covers those same fifteen kinds, so a CommandParameterType can be converted
 * first and then passed to it to get an item. The methods are static and share no state. Adding a
 * new kind means adding a case to all three switches, because none of them raises an error on an
 * unmatched value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DJ2Command;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
    /// <summary>
    /// The only instance member here is an empty constructor; the class adds static helpers
    /// alongside what it inherits from CommandParameterAdapter.
    /// </summary>
    internal class ParameterItemClass : CommandParameterAdapter
    {
        public ParameterItemClass()
        {
        }

        /// <summary>
        /// Each call returns a new instance, one concrete subclass per kind; for example
        /// ParameterItemType.Angle yields an AngleParameterItemClass.
        /// </summary>
        static public ParameterItem CreateParameterItem(ParameterItemType type)
        {
            switch (type)
            {
            case ParameterItemType.Point:
                return new PointParameterItemClass();
            case ParameterItemType.PointList:
                return new PointListParameterItemClass();
            case ParameterItemType.Length:
                return new LengthParameterItemClass();
            case ParameterItemType.Angle:
                return new AngleParameterItemClass();
            case ParameterItemType.Double:
                return new DoubleParameterItemClass();
            case ParameterItemType.Integer:
                return new IntegerParameterItemClass();
            case ParameterItemType.Scale:
                return new ScaleParameterItemClass();
            case ParameterItemType.Text:
                return new TextParameterItemClass();
            case ParameterItemType.List:
                return new ListParameterItemClass();
            case ParameterItemType.Shape:
                return new ShapeParameterItemClass();
            case ParameterItemType.ShapeGroup:
                return new ShapeGroupParameterItemClass();
            case ParameterItemType.Multiple:
                return new MultipleParameterItemClass();
            case ParameterItemType.MasterDrawComponent:
                return new MasterDrawComponentParameterItemClass();
            case ParameterItemType.ShapeList:
                return new ShapeListParameterItemClass();
            case ParameterItemType.ShapeMultiList:
                return new ShapeMultiListParameterItemClass();
            }
            // Any kind without a case above falls through to null, so callers must check the
            // result before using it.
            return null;
        }
        //本机转化
        public static ObleTia.WelnoRex.Command.ParameterItemType ConvertParameterItemType(CommandParameterType type)
        {
            // Maps each DJ2Command kind to the ObleTia kind of the same name, for example
            // CommandParameterType.Scale becomes ParameterItemType.Scale; the case order differs
            // from the other overload but has no effect on the result.
            switch (type)
            {
                case CommandParameterType.Length:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Length;
                case CommandParameterType.Angle:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Angle;
                case CommandParameterType.Double:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Double;
                case CommandParameterType.Scale:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Scale;
                case CommandParameterType.List:
                    return ObleTia.WelnoRex.Command.ParameterItemType.List;
                case CommandParameterType.Shape:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Shape;
                case CommandParameterType.Text:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Text;
                case CommandParameterType.Point:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Point;
                case CommandParameterType.PointList:
                    return ObleTia.WelnoRex.Command.ParameterItemType.PointList;
                case CommandParameterType.ShapeGroup:
                    return ObleTia.WelnoRex.Command.ParameterItemType.ShapeGroup;
                case CommandParameterType.Multiple:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Multiple;
                case CommandParameterType.MasterDrawComponent:
                    return ObleTia.WelnoRex.Command.ParameterItemType.MasterDrawComponent;
                case CommandParameterType.ShapeList:
                    return ObleTia.WelnoRex.Command.ParameterItemType.ShapeList;
                case CommandParameterType.ShapeMultiList:
                     return ObleTia.WelnoRex.Command.ParameterItemType.ShapeMultiList;
                case CommandParameterType.Integer:
                     return ObleTia.WelnoRex.Command.ParameterItemType.Integer;
                default:
                    break;
            }
            // Unmatched input returns the enum's default, the member whose underlying value is
            // zero, instead of an error; if that value is also a real kind, an unmapped input
            // cannot be told apart from it.
            return default(ObleTia.WelnoRex.Command.ParameterItemType);
        }

        /// <summary>
        /// Inverse of the overload above, chosen by overload resolution when the argument is an
        /// ObleTia ParameterItemType; for example ParameterItemType.ShapeMultiList maps to
        /// CommandParameterType.ShapeMultiList, which the other overload maps back to
        /// ParameterItemType.ShapeMultiList.
        /// </summary>
        public static DJ2Command.CommandParameterType ConvertParameterItemType(ObleTia.WelnoRex.Command.ParameterItemType type)
        {
            switch (type)
            {
                case ParameterItemType.Point:
                    return CommandParameterType.Point;
                case ParameterItemType.PointList:
                    return CommandParameterType.PointList;
                case ParameterItemType.Length:
                    return CommandParameterType.Length;
                case ParameterItemType.Angle:
                    return CommandParameterType.Angle;
                case ParameterItemType.Double:
                    return CommandParameterType.Double;
                case ParameterItemType.Integer:
                    return CommandParameterType.Integer;
                case ParameterItemType.Scale:
                    return CommandParameterType.Scale;
                case ParameterItemType.Text:
                    return CommandParameterType.Text;
                case ParameterItemType.List:
                    return CommandParameterType.List;
                case ParameterItemType.Shape:
                    return CommandParameterType.Shape;
                case ParameterItemType.ShapeGroup:
                    return CommandParameterType.ShapeGroup;
                case ParameterItemType.Multiple:
                    return CommandParameterType.Multiple;
                case ParameterItemType.MasterDrawComponent:
                    return CommandParameterType.MasterDrawComponent;
                case ParameterItemType.ShapeList:
                    return CommandParameterType.ShapeList;
                case ParameterItemType.ShapeMultiList:
                    return CommandParameterType.ShapeMultiList;
            }
            // As in the other direction, any value not matched above yields the zero value of
            // CommandParameterType instead of failing.
            return default(CommandParameterType);
        }
      }
}
