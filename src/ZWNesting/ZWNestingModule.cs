/*
 * On load, checks the license. An inactive state shows the no-license box and returns before the
 * selection reactor starts. An expiring state shows a warning and then starts the reactor. Unload
 * stops the reactor.
 */
using ZWLibrary;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using License;
using ZwSoft.ZwCAD.Runtime;

namespace ZWNesting
{
	public class ZWNestingModule : IExtensionApplication
	{
		public void Initialize()
		{
			ZWNesting_License lk = new ZWNesting_License();
			LicenseStateComponent state = lk.State;

			if (false == state.IsActive())
			{
				NoLicense.Run();
				return;
			}
			if (state is ExpiringState)
			{
				ExpiringLicense.Run();
			}

			SelectionChangedReactor.Start();
		}

		public void Terminate()
		{
			SelectionChangedReactor.Stop();
		}
	}
}
