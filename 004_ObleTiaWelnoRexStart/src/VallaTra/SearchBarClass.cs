/*
 * Adapts a native docking bar to the SearchBar API, finding it through the main frame by numeric
 * ID whenever it is needed. No native pointer is stored. EnsureObject reports a missing bar as
 * ObjectDisposedException before BuiltIn or Index run. Text, Visible and Floating are stored only
 * in managed auto-properties. SearchBarClass is a concrete subclass that forwards its constructor.
 */
using ObleTia.WelnoRex.UI;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VallaTra
{
    internal abstract class NativeSearchBar : SearchBar, IDockingBarClassAdaptor
    {
        protected DockingBarCollectionClass dockingbars;

        /// <summary>
        /// Passed to Module1.bruq as uint, so an int id below zero becomes a large unsigned value.
        /// </summary>
        protected uint nID;

        public NativeSearchBar(DockingBarCollectionClass dockingbars, int id)
        {
            this.dockingbars = dockingbars;
            this.nID = (uint) id;
        }

        public virtual unsafe void EnsureObject()
        {
            if (GetNativeBar() == null)
            {
                throw new ObjectDisposedException("");
            }
        }

        /// <summary>
        /// Without a frame this returns null at once. Otherwise it returns what Module1.bruq finds
        /// for nID, which may be null, and that null makes EnsureObject throw.
        /// </summary>
        public virtual unsafe CBCGPDockingControlBar* GetNativeBar()
        {
            CMainFrame* frameFromApplication = (CMainFrame*) global::Module1.cgjq(global::Module1.brkj(), (CObject*) global::Module1.AfxGetMainWnd());
            if (frameFromApplication == null)
            {
                GC.KeepAlive(this);
                return null;
            }
            CBCGPDockingControlBar* barWithID = global::Module1.bruq(frameFromApplication, this.nID);
            GC.KeepAlive(this);
            return barWithID;
        }

        public override string Text { get; set; }

        public override unsafe bool BuiltIn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int controlId = global::Module1.bwxt((CWnd*) global::Module1.cgjq(global::Module1.cbqk(), (CObject*) this.GetNativeBar()));
                GC.KeepAlive(this);
                // Casting the difference to uint folds two checks into one. Ids from 0xe998 to
                // 0xe998+99 map to 0 to 99 and give false; every other id gives true, because
                // lower ids wrap around.
                return ((uint) (controlId - 0xe998)) > 99;
            }
        }

        public override bool Visible { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public override int Index
        {
            get
            {
                this.EnsureObject();
                // The index comes from the collection's IndexOf for this object.
                return this.dockingbars.IndexOf(this);
            }
        }

        public override bool Floating { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    }

    internal class SearchBarClass : NativeSearchBar
    {
        public SearchBarClass(DockingBarCollectionClass dockingbars, int id) : base(dockingbars, id)
        {
        }
    }
}
