/*
 * Stores five flags for printing, remote viewing, screen capture and hiding the file name in
 * WizardData. It then jumps to PageProcess by name, whatever page was added after this one.
 */
using System.Drawing;
using System.Windows.Forms;
using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageStandardProtection : WizardPage
	{
		private Label lblTitle;
		internal CheckBox chkAllowPrint;
		private CheckBox chkPrintAnywhere;
		private CheckBox chkAllowRemote;
		internal CheckBox chkAllowCapture;
		private CheckBox chkHideName;

		public PageStandardProtection()
		{
			InitializeComponent();
		}

		public override bool OnWizardNext(ref string szPage)
		{
			WizardData["AllowPrint"] = chkAllowPrint.Checked;
			WizardData["PrintAnywhere"] = chkPrintAnywhere.Checked;
			WizardData["AllowRemote"] = chkAllowRemote.Checked;
			WizardData["AllowCapture"] = chkAllowCapture.Checked;
			WizardData["HideName"] = chkHideName.Checked;
			// PageProcess reads these flags under the same keys, so a key renamed here must be
			// renamed there too.
			szPage = "PageProcess";
			return true;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.chkAllowPrint = new CheckBox();
			this.chkPrintAnywhere = new CheckBox();
			this.chkAllowRemote = new CheckBox();
			this.chkAllowCapture = new CheckBox();
			this.chkHideName = new CheckBox();
			this.SuspendLayout();
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTitle.Location = new Point(20, 10);
			this.lblTitle.Size = new Size(590, 30);
			this.lblTitle.Text = "Print and capture options";
			this.chkAllowPrint.Location = new Point(40, 70);
			this.chkAllowPrint.Size = new Size(450, 20);
			this.chkAllowPrint.Text = "Allow printing";
			this.chkPrintAnywhere.Location = new Point(40, 100);
			this.chkPrintAnywhere.Size = new Size(450, 20);
			this.chkPrintAnywhere.Text = "Allow printing on any printer";
			this.chkAllowRemote.Location = new Point(40, 130);
			this.chkAllowRemote.Size = new Size(450, 20);
			this.chkAllowRemote.Text = "Allow viewing in a remote session";
			this.chkAllowCapture.Location = new Point(40, 160);
			this.chkAllowCapture.Size = new Size(450, 20);
			this.chkAllowCapture.Text = "Allow screen capture";
			this.chkHideName.Location = new Point(40, 190);
			this.chkHideName.Size = new Size(450, 20);
			this.chkHideName.Text = "Hide the file name";
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.chkAllowPrint);
			this.Controls.Add(this.chkPrintAnywhere);
			this.Controls.Add(this.chkAllowRemote);
			this.Controls.Add(this.chkAllowCapture);
			this.Controls.Add(this.chkHideName);
			this.Name = "PageStandardProtection";
			this.Size = new Size(630, 350);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
