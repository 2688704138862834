/*
 * Represents a command parameter group that only remembers its owning command and its index, and
 * returns both unchanged.
 */
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
    internal class CommandParameterGroupClass : CommandParameterGroup
    {
        protected CommandClass command;
        protected int index;

        /// <summary>
        /// Nothing here checks the index against the parameter count; the collection's indexer does
        /// that before creating a group.
        /// </summary>
        public CommandParameterGroupClass(CommandClass command, int index)
        {
            this.command = command;
            this.index = index;
        }

        public override ObleTia.WelnoRex.Command.Command Command
        {
            get { return command; }
        }

        public override int Index
        {
            get { return index; }
        }
    }
}
