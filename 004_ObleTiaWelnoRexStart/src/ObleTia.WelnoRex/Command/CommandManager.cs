/*
 * Registers and runs macro commands, and exposes the command collection that add-ins and scripts
 * add to.
 */
namespace ObleTia.WelnoRex.Command
{
    /// <summary>The program's commands.</summary>
    public abstract class CommandManager
    {
        public abstract CommandCollection Commands { get; }

        /// <summary>
        /// The overloads differ only in whether a unique name and parent menus are passed.
        /// ExecuteMacroCommand runs a macro by its unique name.
        /// </summary>
        public abstract void AddMacroCommand(string uniqueName, string[] parentMenus, string commandName, MacroCommandCallback macro);

        public abstract void AddMacroCommand(string uniqueName, string commandName, MacroCommandCallback macro);

        public abstract void AddMacroCommand(string[] parentMenus, string commandName, MacroCommandCallback macro);

        public abstract void AddMacroCommand(string commandName, MacroCommandCallback macro);

        public abstract void ExecuteMacroCommand(string uniqueName);
    }
}
