/*
 * Bridges a managed ParameterItem to a native command parameter. The parameter is identified
 * either by a command plus a parameter ID or by an owned temporary copy. SetCommandParameterItem
 * or SetMultipleParameterItem must run before any native-backed member, because
 * GetNativeParameterItem and GetParameterIndex go through the stored command and paramID. When
 * IsTemporary reports nonzero, the temporary copy is used instead of a lookup in the command.
 * Dispose and the finalizer both route to Dispose(Boolean), which calls FreeNativeResources.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
    internal abstract partial class CommandParameterAdapter : ParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        /// <summary>
        /// Records which setter configured this adapter: Command or MultipleParameter.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;

        protected CommandClass command;

        protected Int32 paramID;

        /// <summary>
        /// None for plain command parameters; otherwise the parameter type given to
        /// SetMultipleParameterItem.
        /// </summary>
        protected DJ2Command.CommandParameterType multipleParamType;

        /// <summary>
        /// Pointer kept by SetTemporaryParameterItem; null until then.
        /// </summary>
        protected unsafe DJ2Command.ParameterItemBase* temporaryParamItem;

        public unsafe CommandParameterAdapter()
        {
            temporaryParamItem = null;
        }

        public override unsafe ParameterItemType ParameterType
        {
            get
            {
                EnsureObject();
                return ParameterItemClass.ConvertParameterItemType(NativeMethods.GetParameterType(GetNativeParameterItem()));
            }
        }

        public override Int32 ID
        {
            get
            {
                EnsureObject();
                return paramID;
            }
        }

        /// <summary>
        /// Name, Description, Enabled, IsOptional and ValueText are plain auto-properties held only
        /// in this managed object; no native call reads or writes them.
        /// </summary>
        public override String Name { get; set; }

        public override String Description { get; set; }

        public override Boolean Enabled { get; set; }

        public override unsafe Boolean IsEmpty
        {
            get
            {
                EnsureObject();
                return NativeMethods.IsParameterEmpty(GetNativeParameterItem());
            }
        }

        public override Boolean IsOptional { get; set; }

        public override ParameterValueSaveMode ValueSaveMode
        {
            set
            {
                unsafe
                {
                    EnsureObject();
                    // Changes the native save mode first, then refreshes the current command
                    // window at this parameter's position so the window shows the new mode.
                    GetNativeParameterItem()->SetValueSaveMode(value);
                    command.UpdateCurrentCommandWindow(GetNativeCommand()->GetParameterIndex(paramID));
                    GC.KeepAlive(this);
                }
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

        public override CommandParameterGroup Group
        {
            get
            {
                EnsureObject();
                // The parameter's position within the command serves as the index into
                // ParameterGroups.
                CommandParameterGroup cpg = this.command.ParameterGroups[GetParameterIndex()];
                GC.KeepAlive(this);
                return cpg;
            }
        }

        public override Int32 Index
        {
            get
            {
                EnsureObject();
                return GetParameterIndex();
            }
        }

        public override String ValueText { get; set; }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeParameterItem()
        {
            // A nonzero IsTemporary returns the stored temporary pointer directly and skips the
            // command lookup.
            if(0 != IsTemporary())
            { return temporaryParamItem; }
            DJ2Command.CommandBase* commandBase = GetNativeCommand();
            if(null == commandBase)
            { return null; }
            DJ2Command.ParameterItemBase* t2 = commandBase->GetParameterItem(paramID);
            GC.KeepAlive(this);
            return t2;
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeTemporaryParameterItem()
        {
            return temporaryParamItem;
        }

        public virtual void SetCommandParameterItem(CommandClass command, Int32 paramID)
        {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = DJ2Command.CommandParameterType.None;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }

        public virtual void SetMultipleParameterItem(CommandClass command, Int32 paramID, DJ2Command.CommandParameterType paramType)
        {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = paramType;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }

        public virtual unsafe void SetTemporaryParameterItem(DJ2Command.ParameterItemBase* paramItem)
        {
            // Keeps the pointer returned by paramItem->Copy(), not paramItem itself.
            this.temporaryParamItem = paramItem->Copy();
            GC.KeepAlive(this);
        }

        public virtual unsafe Int32 GetParameterIndex()
        {
            // Translates the stored paramID into the parameter's current position within the
            // native command.
            Int32 i = GetNativeCommand()->GetParameterIndex(paramID);
            GC.KeepAlive(this);
            return i;
        }
        
        ~CommandParameterAdapter()
        {
            // The finalizer path passes false; both paths end in FreeNativeResources.
            Dispose(false);
        }
        
        protected virtual void Dispose(Boolean disposing)
        {
            FreeNativeResources();
        }

        public sealed override void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after an explicit Dispose stops Dispose(false) from running
            // again for this object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
