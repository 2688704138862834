/*
 * Exposes two boolean settings that are backed by a native JWSetting pointer from
 * GetNativeJwSetting. Every getter and setter first calls EnsureObject. Each one then converts
 * between bool and the int values that the Module1 calls take.
 */
using ObleTia.WelnoRex;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VallaTra
{
    internal partial class JwLoadConverterSettingsClass : JwLoadConverterSettings
    {
        public JwLoadConverterSettingsClass()
        {
        }

        public override unsafe bool ZeroLayerGroupOfScale1ToPaper
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                // Any nonzero native value reads as true, so a stored 2 also returns true.
                bool flag = (global::Module1.ccdj(this.GetNativeJwSetting()) != 0) ? true : false;
                GC.KeepAlive(this);
                return flag;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.EnsureObject();
                JWSetting* nativeJwSetting = this.GetNativeJwSetting();
                // The setter always writes exactly 1 or 0.
                int num = value ? 1 : 0;
                global::Module1.ccdi(nativeJwSetting, num);
            }
        }

        public override unsafe bool CopyTemplateSettingsMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                bool flag = (global::Module1.cacy(this.GetNativeJwSetting()) != 0) ? true : false;
                GC.KeepAlive(this);
                return flag;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.EnsureObject();
                JWSetting* nativeJwSetting = this.GetNativeJwSetting();
                int num = value ? 1 : 0;
                global::Module1.ccdk(nativeJwSetting, num);
            }
        }

        /// <summary>
        /// Throws ObjectDisposedException when GetNativeJwSetting returns null. All four accessors
        /// call this before using the pointer.
        /// </summary>
        private unsafe void EnsureObject()
        {
            if (this.GetNativeJwSetting() == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
