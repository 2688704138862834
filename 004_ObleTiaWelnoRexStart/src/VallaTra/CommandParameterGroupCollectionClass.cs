/*
 * Exposes a command's parameter groups. It counts them through the native command and creates each
 * group object lazily, once per index.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
    internal class CommandParameterGroupCollectionClass : CommandParameterGroupCollection
    {
        protected CommandClass command;
        /// <summary>
        /// Caches group objects by index, so repeated reads of one index return the same instance.
        /// </summary>
        protected Dictionary<int, CommandParameterGroup> groupList = new Dictionary<int, CommandParameterGroup>();

        public CommandParameterGroupCollectionClass(CommandClass command)
        {
            this.command = command;
        }

        public override CommandParameterGroup this[int index]
        {
            get
            {
                // Count asks native code each time; for example, with 3 parameters, indexes 0 to 2
                // pass and 3 throws.
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                if (!groupList.ContainsKey(index))
                {
                    groupList[index] = new CommandParameterGroupClass(command, index);
                }
                return groupList[index];
            }
        }

        public override unsafe int Count
        {
            get
            {
                command.EnsureObject();
                return NativeMethods.GetParameterCount(command.GetNativeCommand());
            }
        }
    }
}
