/*
 * Lets a command parameter adapter report whether it wraps a temporary native item, and check that
 * its command and native item still exist.
 */
using System;
using DJ2Command;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
    partial class CommandParameterAdapter
    {
        public unsafe int IsTemporary()
        {
            // Returns 1 or 0 rather than a bool.
            return temporaryParamItem != null ? 1 : 0;
        }

        public unsafe void EnsureObject()
        {
            // Temporary items skip every command check.
            if (IsTemporary() != 0)
            {
                return;
            }
            if (command == null)
            {
                throw new ObjectDisposedException("");
            }
            command.EnsureObject();
            if (GetNativeParameterItem() == null)
            {
                throw new ObjectDisposedException("");
            }
        }

        public unsafe CommandBase* GetNativeCommand()
        {
            return command == null ? null : command.GetNativeCommand();
        }

        protected unsafe void FreeNativeResources()
        {
            // Afterwards IsTemporary gives 0, so EnsureObject checks the command again.
            temporaryParamItem = null;
        }
    }
}
