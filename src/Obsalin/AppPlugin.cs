/*
 * Exposes one account's forms to the host: the working form is built first and handed to the
 * template form, and Start, Stop and ResetCount all act on the working form.
 */
using System.Threading.Tasks;
using Obsalin.Shared.Models;
using Obsalin.V20.Tools;

namespace Obsalin
{
	public class AppPlugin : IPlugin2
	{
		public readonly Account Account;

		public readonly FrmHongpakInTh FrmPlugin;

		public readonly FrmTemplate FrmTemplate;

		public AppPlugin(Account account, object frmMenu)
		{
			Account = account;
			FrmPlugin = new FrmHongpakInTh(account, (dynamic)frmMenu);
			FrmTemplate = new FrmTemplate(account, (dynamic)frmMenu, FrmPlugin);
		}

		public string Name()
		{
			return Account.Code + Module1.SERT("兟", 1709003122) + Account.Id;
		}

		public FrmTemplate PluginForm()
		{
			return FrmTemplate;
		}

		public void Stop()
		{
			FrmPlugin.Close();
		}

		public void ResetCount()
		{
			FrmPlugin.ResetCount();
		}

		/// <summary>
		/// Contains no await, so it completes synchronously.
		/// </summary>
		public async Task Start()
		{
			FrmPlugin.Start();
		}
	}
}
