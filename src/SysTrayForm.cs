using System;
using System.Windows.Forms;
using System.Drawing;

using Raverus.FiskalizacijaDEV;
using FD = Raverus.FiskalizacijaDEV.Schema;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;

namespace Fiskalizacija.DOS.SysTray
{
	/// <summary>
	/// The form is never shown. The tray icon and its menu are the whole interface.
	/// </summary>
	public class SysTrayForm : Form
	{
		private NotifyIcon trayIcon;
		private ContextMenu trayMenu;
		private Configuration config;
		private string currentPath;
		private RacunWorker racunWorker;
		private LogForm logForm = new LogForm();
		private Icon normalIcon = new System.Drawing.Icon(Properties.Resources.MainIcon, new Size(16, 16));
		private Icon errorIcon = new System.Drawing.Icon(Properties.Resources.IconError, new Size(16, 16));

		//Constructor
		public SysTrayForm(string currentPath)
		{
			this.currentPath = currentPath;

			//Add menu items...
			trayMenu = new ContextMenu();
			trayMenu.MenuItems.Add("Namještanja", OnConfiguration);
			trayMenu.MenuItems.Add("Test konekcije (echo)", OnEcho);
			trayMenu.MenuItems.Add("Log", OnLog);
			trayMenu.MenuItems.Add("Izlaz iz programa", OnExit);

			trayIcon = new NotifyIcon();
			trayIcon.Text = "Fiskalizacija";
			trayIcon.Icon = normalIcon;

			//Add menu to tray icon and show it.
			trayIcon.ContextMenu = trayMenu;
			trayIcon.Visible = true;
			// Set before the handle exists: changing it later recreates the handle and runs OnLoad again.
			ShowInTaskbar = false;
		}

		/// <summary>
		/// Učitavamo konfiguraciju 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			// The form is hidden once it has been shown, so only the tray icon appears.
			BeginInvoke((MethodInvoker)(() => Visible = false));
			this.config = Configuration.Load(currentPath);
			
			// With no request file configured, no worker runs and only the menu works.
			if (!string.IsNullOrEmpty(this.config.RequestFile))
			{
				this.racunWorker = new RacunWorker(this, Configuration.Load(currentPath));
                // Another instance already serves this request file. Closing the main form ends
                // the application.
                if (!this.racunWorker.startaoOk)
                {
                    this.Close();
                }
			}
			base.OnLoad(e);
		}

		void OnConfiguration(object sender, EventArgs e)
		{
			if (this.ProvjeriPassword() == DialogResult.OK)
			{
				using (ConfigurationForm configr = new ConfigurationForm(this.config, this.currentPath))
				{
					configr.ShowDialog(this);

					// A changed configuration needs a new worker built from the reloaded settings,
					// because watcher, mutex and certificate all come from it. A request file set
					// for the first time starts one.
					if (configr.NeedsRefresh && (this.racunWorker != null || !string.IsNullOrEmpty(this.config.RequestFile)))
					{
						this.racunWorker?.Stop();
						this.racunWorker = new RacunWorker(this, Configuration.Load(currentPath));
					}
				}
			}
		}

		void OnLog(object sender, EventArgs e)
		{
			if (!this.logForm.Visible)
			{
				this.logForm.Show(this);
			}
			else 
			{
				if (this.logForm.WindowState == FormWindowState.Minimized)
				{
					this.Invoke((MethodInvoker)(() => this.logForm.WindowState = FormWindowState.Normal));
				}
				else
				{
					this.Invoke((MethodInvoker)(() => this.logForm.Activate()));
				}
			}
		}

		void OnEcho(object sender, EventArgs e)
		{
			Echo.Test(this, config);
		}

		void OnExit(object sender, EventArgs e)
		{
			// Exit asks for the password when one is set.
			if (this.ProvjeriPassword() == DialogResult.OK)
			{
				if (this.racunWorker != null)
				{
					this.racunWorker.Stop();
				}
				logForm.Dispose();
				Application.Exit();
			}
		}

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				trayIcon.Dispose();
			}

			base.Dispose(isDisposing);
		}

		public void ShowBalloon(bool isOk, string message)
		{
			// Worker and watcher threads call this; the tray is changed on the UI thread.
			if (InvokeRequired)
			{
				BeginInvoke((MethodInvoker)(() => ShowBalloon(isOk, message)));
				return;
			}
			trayIcon.Visible = true;
			SetIcon(isOk);
			if (isOk)
			{
				trayIcon.ShowBalloonTip(900, "Fiskalizacija", message, ToolTipIcon.Info);
			}
			else
			{
				trayIcon.ShowBalloonTip(1000, "Greška fiskalizacije", message, ToolTipIcon.Error);
			}
		}

		public void SetIcon(bool isOk)
		{
			if (InvokeRequired)
			{
				BeginInvoke((MethodInvoker)(() => SetIcon(isOk)));
				return;
			}
			if (isOk)
			{
				trayIcon.Icon = normalIcon;
				// NotifyIcon.Text allows at most 63 characters, and longer labels throw.
				trayIcon.Text = "Fiskalizacija (" + config.OznakaPoslProstora + "/" + config.OznakaNaplatnogUredjaja + ")";
			}
			else
			{
				this.trayIcon.Icon = errorIcon;
				trayIcon.Text = "Fiskalizacija ne radi (" + config.OznakaPoslProstora + "/" + config.OznakaNaplatnogUredjaja + ")";
			}
		}

		public LogForm LogForm
		{
			get { return logForm; }
		}

		private System.Windows.Forms.DialogResult ProvjeriPassword()
		{
			// With no password configured, this returns OK without showing a dialog.
			System.Windows.Forms.DialogResult response = System.Windows.Forms.DialogResult.OK;
			if (!string.IsNullOrEmpty(this.config.Password))
			{
				using (PasswordForm pf = new PasswordForm(config))
				{
					response = pf.ShowDialog(this);
				}
			}
			return response;
		}
	}
}
