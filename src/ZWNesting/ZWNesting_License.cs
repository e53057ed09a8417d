/*
 * State runs a LicenseReader over a ZWNesting2026 instance on first access and caches the result
 * per instance. IsActive builds a fresh instance, so each call reads the license again. IsActive
 * is true only for ActiveState.
 */
using License;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Windows;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using Library;
using Aktywator;

namespace ZWNesting
{
    class ZWNesting_License
    {
        public LicenseStateComponent State
        {
            get
            {
                if (null == this._state)
                {
                    LicenseReader r = new LicenseReader(new ZWNesting2026());
                    r.Check();
                    _state = r.GetState();
                }

                return _state;
            }
        }
        private LicenseStateComponent _state;

        public static bool IsActive()
        {
            ZWNesting_License x = new ZWNesting_License();
            if (x.State is ActiveState) { return true; }

            return false;
        }

    }
}
