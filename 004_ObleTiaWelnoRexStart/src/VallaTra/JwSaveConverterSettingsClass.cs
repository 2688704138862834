/*
 * Exposes two boolean save settings that are backed by the native JWSetting from
 * GetNativeJwSetting. Each accessor checks for the pointer through EnsureObject. Each then passes
 * 1 or 0 to the Module1 setter, or reads the getter's int as true when it is nonzero.
 */
using ObleTia.WelnoRex;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VallaTra
{
    internal partial class JwSaveConverterSettingsClass : JwSaveConverterSettings
    {
        public JwSaveConverterSettingsClass()
        {
        }

        public override unsafe bool PriorityNotConvertPartdrawinglayoutToBlock
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                // Any nonzero result counts as true, not only 1.
                bool flag = (global::Module1.ccdm(this.GetNativeJwSetting()) != 0) ? true : false;
                GC.KeepAlive(this);
                return flag;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.EnsureObject();
                JWSetting* nativeJwSetting = this.GetNativeJwSetting();
                // Only 1 or 0 is ever passed, whatever the native side accepts.
                int num = value ? 1 : 0;
                global::Module1.ccdl(nativeJwSetting, num);
            }
        }

        public override unsafe bool BasePointCenter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                bool flag = (global::Module1.ccdo(this.GetNativeJwSetting()) != 0) ? true : false;
                GC.KeepAlive(this);
                return flag;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.EnsureObject();
                JWSetting* nativeJwSetting = this.GetNativeJwSetting();
                int num = value ? 1 : 0;
                global::Module1.ccdn(nativeJwSetting, num);
            }
        }

        /// <summary>
        /// Null from GetNativeJwSetting becomes ObjectDisposedException. Each getter and setter
        /// calls this before passing the pointer on.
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
