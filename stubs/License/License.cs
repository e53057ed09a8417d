// Stand-in for the licence library. It always refuses: no key, setting, date or class makes the
// state it gives active.
namespace License
{
    /// <summary>
    /// A state that is not active; the base of every state.
    /// </summary>
    public class LicenseStateComponent
    {
        public virtual bool IsActive()
        {
            return false;
        }
    }

    public class ActiveState : LicenseStateComponent
    {
        public override bool IsActive()
        {
            return true;
        }
    }

    /// <summary>
    /// Still active, but close to expiry.
    /// </summary>
    public class ExpiringState : ActiveState
    {
    }

    public class LicenseReader
    {
        public LicenseReader(object product)
        {
        }

        /// <summary>
        /// There is no licence to read here.
        /// </summary>
        public void Check()
        {
        }

        public LicenseStateComponent GetState()
        {
            return new LicenseStateComponent();
        }
    }
}

namespace Aktywator
{
    /// <summary>
    /// Names the product whose licence is read.
    /// </summary>
    public class ZWNesting2026
    {
    }
}
