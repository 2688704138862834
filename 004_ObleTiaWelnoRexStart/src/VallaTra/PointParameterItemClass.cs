/*
 * Wraps one native command parameter behind the PointParameterItem API. A Set...ParameterItem call
 * binds the owning CommandClass and a parameter ID, and ID, Command, Group and Index call
 * EnsureObject before reading that binding. GetNativeParameterItem selects the native item that
 * the setters act on. Explicit disposal and the finalizer both end in ReleaseNativeResources.
 */
using System;
using System.Windows.Forms;
using DJ2Command;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
    internal abstract unsafe partial class PointParameterItemBase : PointParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
        protected CommandClass command;
        protected int paramID;
        protected CommandParameterType multipleParamType;
        /// <summary>
        /// Null until SetTemporaryParameterItem runs, and returned by GetNativeParameterItem only
        /// while IsTemporary() is true.
        /// </summary>
        protected DJ2Command.ParameterItemBase* temporaryParamItem;

        public PointParameterItemBase()
        {
            temporaryParamItem = null;
        }

        ~PointParameterItemBase()
        {
            Dispose(false);
        }

        public override int ID
        {
            get
            {
                EnsureObject();
                return paramID;
            }
        }

        public override ObleTia.WelnoRex.Command.ParameterValueSaveMode ValueSaveMode
        {
            set
            {
                EnsureObject();
                NativeMethods.SetParameterValueSaveMode(GetNativeParameterItem(), value);
                DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
                // The refresh follows the native write and receives the parameter's position in
                // the command, looked up from paramID, not the ID itself.
                command.UpdateCurrentCommandWindow(NativeMethods.GetParameterIndex(nativeCommand, paramID));
            }
        }

        public override ObleTia.WelnoRex.Command.Command Command
        {
            get
            {
                EnsureObject();
                return command;
            }
        }

        public override ObleTia.WelnoRex.Command.CommandParameterGroup Group
        {
            get
            {
                EnsureObject();
                // Groups are indexed by position, not ID: a parameter with ID 9 that is fourth in
                // the command reads ParameterGroups[3].
                return command.ParameterGroups[GetParameterIndex()];
            }
        }

        public override int Index
        {
            get
            {
                EnsureObject();
                return GetParameterIndex();
            }
        }

        /// <summary>
        /// Yields the temporary item when IsTemporary() holds; otherwise it looks paramID up in the
        /// native command and returns null if there is no native command.
        /// </summary>
        public virtual DJ2Command.ParameterItemBase* GetNativeParameterItem()
        {
            if (IsTemporary())
            {
                return temporaryParamItem;
            }
            DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
            if (nativeCommand == null)
            {
                return null;
            }
            return NativeMethods.GetParameterItem(nativeCommand, paramID);
        }

        public virtual DJ2Command.ParameterItemBase* GetNativeTemporaryParameterItem()
        {
            return temporaryParamItem;
        }

        public virtual void SetCommandParameterItem(CommandClass command, int paramID)
        {
            this.command = command;
            this.paramID = paramID;
            // Reset so that rebinding from SetMultipleParameterItem leaves no earlier parameter
            // type in place.
            multipleParamType = default(CommandParameterType);
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }

        public virtual void SetMultipleParameterItem(CommandClass command, int paramID, CommandParameterType paramType)
        {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = paramType;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }

        public virtual void SetTemporaryParameterItem(DJ2Command.ParameterItemBase* paramItem)
        {
            // Stores the pointer returned by CloneParameterItem, not paramItem itself.
            temporaryParamItem = NativeMethods.CloneParameterItem(paramItem);
        }

        public virtual int GetParameterIndex()
        {
            return NativeMethods.GetParameterIndex(GetNativeCommand(), paramID);
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleaseNativeResources();
        }

        public sealed override void Dispose()
        {
            Dispose(true);
            // Suppressing finalization keeps ReleaseNativeResources from being called again by the
            // finalizer.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Concrete, empty subclass, so all behavior comes from PointParameterItemBase.
    /// </summary>
    internal class PointParameterItemClass : PointParameterItemBase
    {
        public PointParameterItemClass()
        {
        }
    }
}
