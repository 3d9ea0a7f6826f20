/*
 * Stores the expiry, time-server, expired-message and password choices in WizardData without
 * validating them. The wizard then moves on to the next page in adding order.
 */
using System.Drawing;
using System.Windows.Forms;
using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageStandardControl : WizardPage
	{
		private Label lblTitle;
		internal CheckBox chkExpiry;
		internal DateTimePicker dtpExpiry;
		private CheckBox chkTimeServer;
		private Label lblMessage;
		private TextBox txtMessage;
		private Label lblPassword;
		internal TextBox txtPassword;

		public PageStandardControl()
		{
			InitializeComponent();
		}

		public override bool OnWizardNext(ref string szPage)
		{
			WizardData["Expiry"] = chkExpiry.Checked;
			// Stored even when expiry is unchecked. Date drops the time of day, so only the
			// calendar day is used by PageProcess.
			WizardData["ExpiryDate"] = dtpExpiry.Value.Date;
			WizardData["TimeServer"] = chkTimeServer.Checked;
			WizardData["ExpiredMessage"] = txtMessage.Text;
			WizardData["Password"] = txtPassword.Text;
			return true;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.chkExpiry = new CheckBox();
			this.dtpExpiry = new DateTimePicker();
			this.chkTimeServer = new CheckBox();
			this.lblMessage = new Label();
			this.txtMessage = new TextBox();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.SuspendLayout();
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTitle.Location = new Point(20, 10);
			this.lblTitle.Size = new Size(590, 30);
			this.lblTitle.Text = "Expiry and password";
			this.chkExpiry.Location = new Point(40, 70);
			this.chkExpiry.Size = new Size(150, 20);
			this.chkExpiry.Text = "The PDFs expire on:";
			this.dtpExpiry.Location = new Point(200, 70);
			this.dtpExpiry.Size = new Size(200, 20);
			this.chkTimeServer.Location = new Point(40, 100);
			this.chkTimeServer.Size = new Size(450, 20);
			this.chkTimeServer.Text = "Check the date against a time server";
			this.lblMessage.Location = new Point(40, 140);
			this.lblMessage.Size = new Size(450, 18);
			this.lblMessage.Text = "Message shown once the PDFs have expired:";
			this.txtMessage.Location = new Point(40, 162);
			this.txtMessage.Size = new Size(450, 20);
			this.lblPassword.Location = new Point(40, 210);
			this.lblPassword.Size = new Size(450, 18);
			this.lblPassword.Text = "Password (leave empty for none):";
			this.txtPassword.Location = new Point(40, 232);
			this.txtPassword.Size = new Size(200, 20);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.chkExpiry);
			this.Controls.Add(this.dtpExpiry);
			this.Controls.Add(this.chkTimeServer);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.txtMessage);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Name = "PageStandardControl";
			this.Size = new Size(630, 350);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
