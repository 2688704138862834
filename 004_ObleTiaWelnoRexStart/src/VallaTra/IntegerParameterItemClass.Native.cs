/*
 * Gives the integer parameter item its native-backed members. An item holding a temporary native
 * item counts as alive without further checks. Otherwise EnsureObject requires the owning command
 * to be set and alive and the native parameter item to exist, and ParameterType and IsEmpty read
 * the native item only after that check.
 */
using System;
using DJ2Command;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
    internal abstract partial class IntegerParameterItemBase
    {
        public unsafe bool IsTemporary()
        {
            return temporaryParamItem != null;
        }

        public override unsafe ParameterItemType ParameterType
        {
            get
            {
                EnsureObject();
                return ParameterItemClass.ConvertParameterItemType(NativeMethods.GetParameterType(GetNativeParameterItem()));
            }
        }

        public override string Name { get; set; }

        public override string Description { get; set; }

        public override bool Enabled { get; set; }

        public override unsafe bool IsEmpty
        {
            get
            {
                EnsureObject();
                return NativeMethods.IsParameterEmpty(GetNativeParameterItem());
            }
        }

        public override bool IsOptional { get; set; }

        public override string ValueText { get; set; }

        /// <summary>
        /// For a temporary item this returns at once, so the command and the native item are not
        /// checked.
        /// </summary>
        public unsafe void EnsureObject()
        {
            if (IsTemporary())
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

        /// <summary>
        /// Clearing the temporary item makes IsTemporary false, so later EnsureObject calls go
        /// through the command checks.
        /// </summary>
        protected unsafe void ReleaseNativeResources()
        {
            temporaryParamItem = null;
        }
    }
}
