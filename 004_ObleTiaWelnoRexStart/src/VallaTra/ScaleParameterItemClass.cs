/*
 * Lets managed callers use a native parameter item as a ScaleParameterItem. An instance gets its
 * source either from a command and parameter ID, through SetCommandParameterItem or
 * SetMultipleParameterItem, or from a temporary native item, through SetTemporaryParameterItem.
 * GetNativeParameterItem resolves which native pointer applies. ParameterType, IsEmpty and
 * ValueSaveMode act on that pointer, while Index and Group obtain a position from the command.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DJ2Command;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;


namespace VallaTra
{

    abstract partial class ScaleParameterItemAdaptor : ScaleParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        /// <summary>
        /// Set to Command or MultipleParameter by whichever binding method ran last.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
        protected CommandClass command;
        protected int paramID;
        protected CommandParameterType multipleParamType;
        /// <summary>
        /// Null after construction; it changes only in SetTemporaryParameterItem and is consulted
        /// only when IsTemporary() is nonzero.
        /// </summary>
        protected unsafe ParameterItemBase* temporaryParamItem;

        public unsafe ScaleParameterItemAdaptor()
        {
            temporaryParamItem = null;
        }

        /// <summary>
        /// Disposes with disposing true, then suppresses finalization so the false path does not
        /// follow later; KeepAlive holds the object until then.
        /// </summary>
        unsafe public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// DisposeThis only forwards to DisposeBase, so both branches end in the same call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeThis();
            }
            else
            {
                DisposeBase();
            }
        }
        private void DisposeThis()
        {
            DisposeBase();
        }

        public override unsafe ParameterItemType ParameterType
        {
            get
            {
                EnsureObject();
                return ParameterItemClass.ConvertParameterItemType(NativeMethods.GetParameterType(GetNativeParameterItem()));
            }
        }

        public override int ID
        {
            get
            {
                EnsureObject();
                return paramID;
            }
        }
        /// <summary>
        /// Like Description, Enabled, IsOptional and ValueText, this is held only in the managed
        /// object and is never pushed to the native item here.
        /// </summary>
        public override string Name { get; set; }

        public override string Description { get; set; }

        public override bool Enabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public override unsafe bool IsEmpty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return NativeMethods.IsParameterEmpty(GetNativeParameterItem());
            }
        }

        public override bool IsOptional { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public override ParameterValueSaveMode ValueSaveMode
        {
            set
            {
                unsafe
                {
                    // The native item is changed first, then the command window is refreshed for
                    // the position Module1.bjfq reports for paramID. this.command has to be bound
                    // beforehand, because it is dereferenced.
                    EnsureObject();
                    Module1.bsjk(this.GetNativeParameterItem(), value);
                    CommandBase* nativeCommand = this.GetNativeCommand();
                    this.command.UpdateCurrentCommandWindow(Module1.bjfq(nativeCommand, this.paramID));
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// When IsTemporary() is nonzero, the stored temporary pointer comes back, null or not.
        /// Otherwise a missing native command gives null, and a present one gives the item
        /// Module1.bjfo returns for paramID.
        /// </summary>
        public unsafe virtual ParameterItemBase* GetNativeParameterItem()
        {
            if (IsTemporary() != 0)
            {
                return temporaryParamItem;
            }
            CommandBase* command = GetNativeCommand();
            if (command == null)
            {
                return null;
            }
            ParameterItemBase* result = Module1.bjfo(command, paramID);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe virtual ParameterItemBase* GetNativeTemporaryParameterItem()
        {
            return temporaryParamItem;
        }

        public virtual void SetCommandParameterItem(CommandClass command, int paramID)
        {
            this.command = command;
            this.paramID = paramID;
            // Resets multipleParamType to STD_PARAM_CURRENT_COORD, so a value from an earlier
            // multiple-parameter binding is discarded.
            this.multipleParamType = CommandParameterType.STD_PARAM_CURRENT_COORD;
            this.paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }

        public virtual void SetMultipleParameterItem(CommandClass command, int paramID, CommandParameterType paramType)
        {
            this.command = command;
            this.paramID = paramID;
            this.multipleParamType = paramType;
            this.paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }

        public unsafe virtual void SetTemporaryParameterItem(ParameterItemBase* paramItem)
        {
            // The field receives Module1.bsjh's result, not paramItem itself.
            this.temporaryParamItem = Module1.bsjh(paramItem);
            GC.KeepAlive(this);
        }

        public unsafe virtual int GetParameterIndex()
        {
            // This position feeds both Group and the window refresh; it is not guarded by the
            // temporary or null-command checks that GetNativeParameterItem makes.
            int result = Module1.bjfq(GetNativeCommand(), paramID);
            GC.KeepAlive(this);
            return (int)result;
        }

        public override ObleTia.WelnoRex.Command.Command Command
        {
            get
            {
                EnsureObject();
                return this.command;
            }
        }

        public override CommandParameterGroup Group
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    // Indexes ParameterGroups by position: a native result of 1 yields the second
                    // group.
                    CommandParameterGroup result = this.command.ParameterGroups[this.GetParameterIndex()];
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        public override int Index
        {
            get
            {
                this.EnsureObject();
                return this.GetParameterIndex();
            }
        }
        public override string ValueText { get; set; }
    }

    /// <summary>
    /// Concrete type whose only member is its constructor.
    /// </summary>
    class ScaleParameterItemClass : ScaleParameterItemAdaptor
    {
        public ScaleParameterItemClass()
        {
        }
    }
}
