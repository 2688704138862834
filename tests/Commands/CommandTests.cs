/*
 * Exercises the command manager through three scenarios on one application. The first registers
 * macro commands under a unique name, under a menu path or under neither, and runs them by name.
 * The second gives a command one parameter item of each type and checks the groups the items fall
 * into and the current group. The third raises a command's Draw event through CoreHost and checks
 * that it carries the command and the active view. Each scenario checks both the results and the
 * exceptions thrown for null, duplicate, empty or out-of-range input.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Commands
{
    // Macro commands, commands with parameter items and groups, the command draw event.
    public class CommandTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void RegisterListAndRunMacroCommands()
        {
            CommandManagerClass manager = (CommandManagerClass)app.CommandManager;
            int first = 0, second = 0;
            // The menu path and the text together form commandName, so macro 0 reads Tools,
            // Macros, Count.
            manager.AddMacroCommand("Tests.Macro", new[] { "Tools", "Macros" }, "Count", () => first++);
            // This is a second macro under the same unique name. The count of unique names below
            // stays 1 while the macro count becomes 3.
            manager.AddMacroCommand("Tests.Macro", "Count again", () => second++);
            manager.AddMacroCommand("Unnamed", () => { });

            Assert.Equal(3, manager.GetMacroCommandCount());
            Assert.Equal(new[] { "Tools", "Macros", "Count" }, manager.GetMacroCommand(0).commandName);
            Assert.Equal(1, manager.GetUniqueNameInfoCount());
            Assert.Equal(0, manager.CustomMacroCommandNameToId("Tests.Macro"));
            // Macro index 2, the unnamed one, and the name Tests.Macro both map to id 0.
            Assert.Equal(0, manager.MacroCommandIndexToId(2));

            // Running by the shared name calls only the first registered action: first becomes 1
            // and second stays 0.
            manager.ExecuteMacroCommand("Tests.Macro");
            Assert.Equal(new[] { 1, 0 }, new[] { first, second });

            Assert.Throws<ArgumentNullException>(() => manager.AddMacroCommand("No macro", null));
            // A menu path made of one empty string is rejected.
            Assert.Throws<ArgumentException>(() => manager.AddMacroCommand(new[] { "" }, "Empty menu", () => { }));
            Assert.Throws<ArgumentOutOfRangeException>(() => manager.GetMacroCommand(3));
        }

        [Fact]
        public unsafe void ParameterItemsOfEachTypeInGroups()
        {
            Command command = app.CommandManager.Commands.Add("Tests.Parameters", "Parameters");
            // Command names are unique, so a second Add with the same name throws even with
            // different text.
            Assert.Throws<ArgumentException>(() => app.CommandManager.Commands.Add("Tests.Parameters", "Again"));

            Type[] classes =
            {
                typeof(PointParameterItem), typeof(PointListParameterItem), typeof(LengthParameterItem), typeof(AngleParameterItem),
                typeof(DoubleParameterItem), typeof(IntegerParameterItem), typeof(ScaleParameterItem), typeof(TextParameterItem),
                typeof(ListParameterItem), typeof(ShapeParameterItem), typeof(ShapeGroupParameterItem), typeof(MultipleParameterItemClass),
                typeof(MasterDrawComponentParameterItemClass), typeof(ShapeListParameterItemClass), typeof(ShapeMultiListParameterItemClass)
            };
            // The loop relies on ParameterItemType values 0 to 14 following the order of classes,
            // so value i must create an instance of classes[i]; value 3, for example, is Angle.
            for (int i = 0; i < classes.Length; i++)
            {
                // Add without a group gives each item its own group, which is why 15 groups exist
                // after the loop.
                ParameterItem item = command.ParameterItems.Add((ParameterItemType)i);
                Assert.IsAssignableFrom(classes[i], item);
                // A new item is empty and reports the type it was added with.
                Assert.Equal(new object[] { (ParameterItemType)i, true }, new object[] { item.ParameterType, item.IsEmpty });
                item.Name = "Item " + i;
                item.ValueText = i.ToString();
                item.IsOptional = true;
                item.ValueSaveMode = ParameterValueSaveMode.Command;
                Assert.Equal(new object[] { "Item " + i, i.ToString(), true, i, command }, new object[] { item.Name, item.ValueText, item.IsOptional, item.Index, item.Command });
                Assert.Same(item, command.ParameterItems[i]);
            }
            Assert.Equal(ParameterItemType.Angle, command.ParameterItems[3].ParameterType);
            Assert.NotNull(((ShapeGroupParameterItem)command.ParameterItems[10]).SelectedShapes);
            // Writing a value into the core record behind the text item makes that item non-empty.
            CoreRecord.Of<CoreParameter>(((TextParameterItemClass)command.ParameterItems[7]).GetNativeParameterItem()).Value = "Text";
            Assert.False(command.ParameterItems[7].IsEmpty);

            CommandParameterGroup group = command.ParameterGroups[3];
            // Adding into group 3 puts a second item beside the Angle item, so items go to 16
            // while groups stay at 15.
            ParameterItem second = command.ParameterItems.Add(ParameterItemType.Double, group);
            Assert.Equal(new[] { 15, 16 }, new[] { command.ParameterGroups.Count, command.ParameterItems.Count });
            Assert.Same(group, second.Group);
            Assert.Same(command.ParameterItems[3].Group, second.Group);

            command.CurrentParameterGroup = group;
            Assert.Equal(3, command.CurrentParameterGroupIndex);
            Command other = app.CommandManager.Commands.Add("Tests.Other", "Other");
            // A group belongs to one command, so another command can neither make it current nor
            // add items to it. Having no groups of its own, that command also finds index 0 out of
            // range.
            Assert.Throws<ArgumentException>(() => other.CurrentParameterGroup = group);
            Assert.Throws<ArgumentOutOfRangeException>(() => other.CurrentParameterGroupIndex = 0);
            Assert.Throws<ArgumentException>(() => other.ParameterItems.Add(ParameterItemType.Text, group));
        }

        [Fact]
        public unsafe void TheViewDrawsTheCommand()
        {
            CommandClass command = (CommandClass)app.CommandManager.Commands.Add("Tests.Draw", "Draw");
            CommandDrawEventArgs drawn = null;
            // The handler records the event arguments. An empty array of shapes is accepted, but a
            // null shape throws.
            command.Draw += (s, e) =>
            {
                drawn = e;
                e.DrawShapes(new Shape[0]);
                Assert.Throws<ArgumentNullException>(() => e.DrawShape(null));
            };
            // Redrawing through the core host raises Draw before it returns, so drawn is already
            // set when the next line runs.
            CoreHost.RedrawCommand(command);
            Assert.Same(command, drawn.Command);
            Assert.Same(app.ActiveDrawingView, drawn.DrawingView);
            Assert.Throws<ArgumentNullException>(() => command.DrawShapeRubberBand(null));
        }
    }
}
