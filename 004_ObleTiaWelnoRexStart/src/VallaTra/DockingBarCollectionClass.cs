/*
 * Asks native code for the main frame's bar count and for the bar ID at each position, then maps
 * each ID to its wrapper through GetBarByID. IndexOf goes the other way: it walks the positions
 * and compares native bar pointers against the wrapper's. Positions are never cached; only
 * wrappers are, keyed by ID.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex.UI;

namespace VallaTra
{
    // The docking bars of the main frame, each made once, of the class its id names.
    internal class DockingBarCollectionClass : DockingBarCollection
    {
        /// <summary>
        /// These are the native bar IDs that GetBarByID maps to their own wrapper classes.
        /// </summary>
        public const int CommandBarId = 0xE901;
        public const int ScriptBarId = 0xE902;
        public const int SearchBarId = 0xE903;
        public const int ViewControllerBarId = 0xE904;
        public const int PropertiesBarId = 0xE905;

        /// <summary>
        /// Keyed by bar ID rather than position, so one wrapper keeps serving its bar even if the
        /// bar's position changes.
        /// </summary>
        protected Dictionary<uint, DockingBar> bars = new Dictionary<uint, DockingBar>();

        public override unsafe DockingBar this[int index]
        {
            get
            {
                // The bounds check reads Count, so with no main frame every index throws.
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                return GetBarByID(NativeMethods.GetDockingBarId(GetNativeMainFrame(), index));
            }
        }

        public override unsafe int Count
        {
            get
            {
                CMainFrame* frame = GetNativeMainFrame();
                // A missing main frame yields 0 instead of passing null on to native code.
                return frame == null ? 0 : NativeMethods.GetDockingBarCount(frame);
            }
        }

        public DockingBar GetBarByID(uint id)
        {
            // The switch runs only on the first request for an ID. For example, 0xE902 gives a
            // ScriptBarClass, while any ID outside the five constants gives a plain
            // DockingBarClass.
            if (!bars.ContainsKey(id))
            {
                switch (id)
                {
                case CommandBarId:
                    bars[id] = new CommandBarClass(this, (int)id);
                    break;
                case ScriptBarId:
                    bars[id] = new ScriptBarClass(this, (int)id);
                    break;
                case SearchBarId:
                    bars[id] = new SearchBarClass(this, (int)id);
                    break;
                case ViewControllerBarId:
                    bars[id] = new ViewControllerBarClass(this, (int)id);
                    break;
                case PropertiesBarId:
                    bars[id] = new PropertiesBarClass(this, (int)id);
                    break;
                default:
                    bars[id] = new DockingBarClass(this, (int)id);
                    break;
                }
            }
            return bars[id];
        }

        public unsafe int IndexOf(IDockingBarClassAdaptor bar)
        {
            CMainFrame* frame = GetNativeMainFrame();
            // Calls Count again on each step and compares native bar pointers; returns -1 when no
            // position matches.
            for (int i = 0; i < Count; i++)
            {
                if (Module1.bruq(frame, NativeMethods.GetDockingBarId(frame, i)) == bar.GetNativeBar())
                {
                    return i;
                }
            }
            return -1;
        }

        public unsafe CMainFrame* GetNativeMainFrame()
        {
            // Starts from MFC's AfxGetMainWnd and passes it through Module1 helpers; the result
            // can be null, which Count checks for.
            return (CMainFrame*)Module1.cgjq(Module1.brkj(), (CObject*)Module1.AfxGetMainWnd());
        }
    }
}
