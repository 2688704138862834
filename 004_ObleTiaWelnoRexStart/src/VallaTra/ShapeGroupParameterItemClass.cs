/*
 * Maps a native parameter item onto the managed ShapeGroupParameterItem API. Binding happens
 * either to a command and parameter ID, through SetCommandParameterItem or
 * SetMultipleParameterItem, or to a temporary native item, through SetTemporaryParameterItem.
 * GetNativeParameterItem decides which native pointer is live, and ParameterType, IsEmpty and
 * ValueSaveMode use it. ShapeGroupParameterItemClass adds a lazily created
 * SelectedShapeCollectionClass that is built around the item itself.
 */
using DJ2Command;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace VallaTra
{
    abstract partial class ShapeGroupParameterItemAdaptor : ShapeGroupParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        /// <summary>
        /// Runs the disposing path, then suppresses finalization; KeepAlive stops the object from
        /// being collected before both calls complete.
        /// </summary>
        unsafe public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// True goes through DisposeThis and false goes straight to DisposeBase, so each path makes
        /// the same base call.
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

        /// <summary>
        /// Reflects the last binding call: Command or MultipleParameter.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
        protected CommandClass command;
        protected int paramID;
        protected CommandParameterType multipleParamType;
        /// <summary>
        /// Starts null; it is set only by SetTemporaryParameterItem and read only when
        /// IsTemporary() is nonzero.
        /// </summary>
        protected unsafe ParameterItemBase* temporaryParamItem;

        public unsafe ShapeGroupParameterItemAdaptor()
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

        public override int ID
        {
            get
            {
                EnsureObject();
                return paramID;
            }
        }
        /// <summary>
        /// Name, Description, Enabled, IsOptional and ValueText are managed auto-properties; this
        /// class never syncs them with the native item.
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
                    // The native value is written before the command window refresh, and the
                    // refresh uses the same position that GetParameterIndex computes. command must
                    // be bound first.
                    EnsureObject();
                    Module1.bsjk(this.GetNativeParameterItem(), value);
                    CommandBase* nativeCommand = this.GetNativeCommand();
                    this.command.UpdateCurrentCommandWindow(Module1.bjfq(nativeCommand, this.paramID));
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Gives the temporary pointer when IsTemporary() is nonzero, even a null one; otherwise it
        /// gives null without a native command, or else the item Module1.bjfo returns for paramID.
        /// </summary>
        unsafe public virtual ParameterItemBase* GetNativeParameterItem()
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

        unsafe public virtual ParameterItemBase* GetNativeTemporaryParameterItem()
        {
            return temporaryParamItem;
        }

        public virtual void SetCommandParameterItem(CommandClass command, int paramID)
        {
            this.command = command;
            this.paramID = paramID;
            // STD_PARAM_CURRENT_COORD is the default type for a plain command binding, and it
            // overwrites any earlier type.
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

        unsafe public virtual void SetTemporaryParameterItem(ParameterItemBase* paramItem)
        {
            // Keeps Module1.bsjh's return value, not the pointer that was passed in.
            this.temporaryParamItem = Module1.bsjh(paramItem);
            GC.KeepAlive(this);
        }

        unsafe public virtual int GetParameterIndex()
        {
            // Has none of the temporary or null-command checks made in GetNativeParameterItem.
            int result = Module1.bjfq(GetNativeCommand(), paramID);
            GC.KeepAlive(this);
            return (int)result;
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
                unsafe
                {
                    // Looks up the group by position: a result of 3 gives the fourth group.
                    CommandParameterGroup result = command.ParameterGroups[GetParameterIndex()];
                    GC.KeepAlive(this);
                    return result;
                }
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
        public override string ValueText { get; set; }
    }

    class ShapeGroupParameterItemClass : ShapeGroupParameterItemAdaptor
    {
        /// <summary>
        /// Null until SelectedShapes is first read.
        /// </summary>
        protected SelectedShapeCollectionClass selectedShapes;

        public ShapeGroupParameterItemClass()
        {
        }

        /// <summary>
        /// EnsureObject runs before the cache check. The collection is created once, around this
        /// item, and later reads return that same instance.
        /// </summary>
        public override SelectedShapeCollection SelectedShapes
        {
            get
            {
                EnsureObject();
                if (this.selectedShapes == null)
                {
                    this.selectedShapes = new SelectedShapeCollectionClass(this);
                }

                return this.selectedShapes;
            }
        }
    }
}
