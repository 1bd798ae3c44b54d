/*
 * Shows a log window that lists each message with its time, with failed messages in red. Add may
 * be called from any thread and posts the row to the control's thread. When the user closes the
 * window it is only hidden, so later Add calls still reach a live control. Right-clicking a row
 * remembers its message, and a click on the context menu copies it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fiskalizacija.DOS.SysTray
{
	public partial class LogForm : Form
	{
		private LogData logData = new LogData();
		private IntPtr dummyHandle;
		private string clipboard;
		
		public LogForm()
		{
			InitializeComponent();
            Icon = new System.Drawing.Icon(Properties.Resources.MainIcon, new Size(128, 128));
            // Reading Handle creates the control's handle at once, because BeginInvoke in Add
            // throws while no handle exists.
            dummyHandle = listView1.Handle;
		}

		private void LogForm_Load(object sender, EventArgs e)
		{
			listView1.View = View.Details;
			listView1.FullRowSelect = true;
			listView1.Columns.Add("Vrijeme", 80);
			listView1.Columns.Add("Poruka", 2000);
		}

		private void LogForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				this.Hide();
				e.Cancel = true;
			}
		}

		public void Add(bool isOk, string message)
		{
			this.listView1.BeginInvoke(
		      new InvokeDelegate(InvokeMethod),
		      new object[] { isOk, message });
		}

		public delegate void InvokeDelegate(bool isOk, string message);
		private void InvokeMethod(bool isOk, string message)
		{
			ListViewItem lvi = new ListViewItem(new string[] { DateTime.Now.ToString("HH:mm:ss"), message });
			if (!isOk)
			{
				lvi.ForeColor = Color.Red;
			}
			listView1.Items.Add(lvi);
		}



		private void listView1_MouseClick(object sender, MouseEventArgs e)
		{
			ListViewItem lvi = null;
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				this.listView1.ContextMenuStrip = null;
				lvi = listView1.GetItemAt(e.X, e.Y);
				if (lvi != null)
				{
					this.contextMenuStrip1.Show(Control.MousePosition);
				}
			}
			if (lvi != null)
			{
				// Text is stored only when a right-click hits a row; sub-item 1 holds the message
				// and sub-item 0 the time.
				this.clipboard = lvi.SubItems[1].Text;
			}
		}

		private void contextMenuStrip1_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Clipboard.SetText(this.clipboard);
		}
	}
}
