/*
 * Lists and adds a command's parameter items by asking the native command each time. Native item
 * ids are turned into item objects through command.GetParameterItem, so the index-to-id mapping
 * always comes from the native side.
 */
using System;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
    internal class ParameterItemCollectionClass : ParameterItemCollection
    {
        protected CommandClass command;

        public ParameterItemCollectionClass(CommandClass command)
        {
            this.command = command;
        }

        public override unsafe ParameterItem this[int index]
        {
            get
            {
                // Count runs the command's EnsureObject, so a disposed command throws here before
                // the index is used.
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                return command.GetParameterItem(NativeMethods.GetParameterItemId(command.GetNativeCommand(), index));
            }
        }

        public override unsafe int Count
        {
            get
            {
                command.EnsureObject();
                return NativeMethods.GetParameterItemCount(command.GetNativeCommand());
            }
        }

        public override unsafe ParameterItem Add(ParameterItemType itemType, CommandParameterGroup group = null)
        {
            command.EnsureObject();
            // A group that belongs to another command is rejected.
            if (group != null && group.Command != command)
            {
                throw new ArgumentException();
            }
            // With no group, -1 is passed as the group index.
            int paramID = NativeMethods.AddParameterItem(command.GetNativeCommand(), ParameterItemClass.ConvertParameterItemType(itemType), group == null ? -1 : group.Index);
            return command.GetParameterItem(paramID);
        }
    }
}
