/*
 * Modal password prompt. OK compares the typed text, exactly and case-sensitively, with the
 * configuration's password and sets DialogResult, which closes the dialog whether or not they
 * match. Odustani and Escape give Cancel, and Enter presses OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fiskalizacija.DOS.SysTray
{
	/// <summary>
	/// Traži lozinku. Rezultat je OK samo za lozinku iz konfiguracije.
	/// </summary>
	class PasswordForm : Form
	{
		private Configuration config;
		private TextBox txtPassword = new TextBox();

		public PasswordForm(Configuration config)
		{
			this.config = config;
			Text = "Password";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new Size(280, 80);
			txtPassword.Name = "txtPassword";
			txtPassword.Bounds = new Rectangle(12, 12, 256, 22);
			txtPassword.UseSystemPasswordChar = true;
			Button btnOK = new Button { Name = "btnOK", Text = "OK", Bounds = new Rectangle(72, 44, 90, 26) };
			btnOK.Click += btnOK_Click;
			Button btnOdustani = new Button { Name = "btnOdustani", Text = "Odustani", Bounds = new Rectangle(178, 44, 90, 26) };
			btnOdustani.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { txtPassword, btnOK, btnOdustani });
			AcceptButton = btnOK;
			CancelButton = btnOdustani;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// TextBox.Text is never null, so when the configuration has no password every attempt,
			// even an empty one, gives Cancel.
			DialogResult = txtPassword.Text == config.GetPassword() ? DialogResult.OK : DialogResult.Cancel;
		}
	}
}
