/*
 * Joins the command manager and its commands to the application and to native command objects.
 * AddCommand creates a native command whose draw callback reaches the managed CommandClass. That
 * class raises its Draw event with event args holding the active drawing view and the native
 * graphics manager, and DrawShapes on those args passes each shape's native feature to that
 * manager. Parameter items are wrapped on demand and cached per ID. The current parameter group is
 * read and set on the native command, and the command window is refreshed after each accepted
 * change.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.UI;

namespace VallaTra
{
    // Command manager: what joins it to the application and runs its macro commands
    internal partial class CommandManagerClass
    {
        protected ApplicationClass app;

        public CommandManagerClass(ApplicationClass app) : this()
        {
            // Stored so EnsureObject can tell a manager with an application from one without, and
            // so each command it creates gets the same application.
            this.app = app;
        }

        // Method: EnsureObject
        public void EnsureObject()
        {
            if (app == null)
            {
                throw new ObjectDisposedException("");
            }
        }

        // Method: AddCommand
        public unsafe ObleTia.WelnoRex.Command.Command AddCommand(string uniqueName, string name)
        {
            CommandClass command = null;
            // The lambda captures the variable, not its value, so the draw callback reaches the
            // CommandClass assigned below once it exists.
            DJ2Command.CommandBase* nativeCommand = NativeMethods.CreateCommand(uniqueName, name, graphicMgr => command.OnDraw(graphicMgr));
            if (nativeCommand == null)
            {
                // A null native command means creation failed, and no managed command is made for
                // it.
                throw new ArgumentException();
            }
            command = new CommandClass(nativeCommand, app);
            return command;
        }

        // Method: RunMacroCommand
        public void RunMacroCommand(int index)
        {
            GetMacroCommand(index).macro();
        }
    }

    // Command: its parameter items and groups on the native command, and its draw event
    internal partial class CommandClass
    {
        protected ApplicationClass app;

        public unsafe CommandClass(DJ2Command.CommandBase* command, ApplicationClass app) : this(command)
        {
            this.app = app;
            this.paramItemList = new Dictionary<int, ParameterItem>();
        }

        public override event CommandDrawEventHandler Draw;

        // Property: CurrentParameterGroupIndex
        public override unsafe int CurrentParameterGroupIndex
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetCurrentParameterIndex(nativeCommand);
            }
            set
            {
                EnsureObject();
                // A zero result means the native command rejected the index; the window is
                // refreshed only after a change it accepted.
                if (NativeMethods.SetCurrentParameterIndex(nativeCommand, value) == 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                UpdateCurrentCommandWindow(value);
            }
        }

        // Method: GetParameterItem (the managed item of a native one, made once)
        public unsafe ParameterItem GetParameterItem(int paramID)
        {
            // Each ID is wrapped once and then served from the cache, so repeated calls return the
            // same managed object.
            if (!paramItemList.ContainsKey(paramID))
            {
                DJ2Command.ParameterItemBase* item = NativeMethods.GetParameterItem(nativeCommand, paramID);
                ParameterItem paramItem = ParameterItemClass.CreateParameterItem(ParameterItemClass.ConvertParameterItemType(NativeMethods.GetParameterType(item)));
                ((IParameterItemClassAdaptor)paramItem).SetCommandParameterItem(this, paramID);
                paramItemList[paramID] = paramItem;
            }
            return paramItemList[paramID];
        }

        // Method: UpdateCurrentCommandWindow
        public unsafe void UpdateCurrentCommandWindow(int index)
        {
            NativeMethods.UpdateCommandWindow(nativeCommand, index);
        }

        // Method: OnDraw (the view draws the command)
        public unsafe void OnDraw(GraphicManager* graphicMgr)
        {
            // With no subscribers nothing is built; otherwise the args carry the view that is
            // active at draw time.
            Draw?.Invoke(this, new CommandDrawEventArgsClass(this, app.ActiveDrawingView, graphicMgr));
        }
    }

    // CommandDrawEventArgs: drawing on the view's graphics
    internal partial class CommandDrawEventArgsClass
    {
        // Method: DrawShapes
        public override unsafe void DrawShapes(Shape[] shapes)
        {
            if (shapes == null)
            {
                throw new ArgumentNullException();
            }
            // Shapes are checked one at a time as they are drawn, so a disposed shape throws after
            // the earlier ones have already been drawn.
            foreach (Shape shape in shapes)
            {
                ((IShapeClassAdaptor)shape).EnsureObject();
                NativeMethods.GraphicsDrawFeature(graphicMgr, ((IShapeClassAdaptor)shape).GetNativeFeature());
            }
        }
    }
}
