/*
 * Requires a DRM server URL, stores it under DRMURL and jumps straight to the page named
 * PageProcess.
 */
using System.Drawing;
using System.Windows.Forms;
using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageDRMOptions : WizardPage
	{
		private Label lblTitle;
		private Label lblURL;
		internal TextBox txtURL;

		public PageDRMOptions()
		{
			InitializeComponent();
		}

		public override bool OnWizardNext(ref string szPage)
		{
			// Only blankness is checked. The text is stored untrimmed and is not parsed as a URL.
			if (txtURL.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter the URL of the DRM server.", Wizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			WizardData["DRMURL"] = txtURL.Text;
			szPage = "PageProcess";
			return true;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.lblURL = new Label();
			this.txtURL = new TextBox();
			this.SuspendLayout();
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTitle.Location = new Point(20, 10);
			this.lblTitle.Size = new Size(590, 30);
			this.lblTitle.Text = "DRM server";
			this.lblURL.Location = new Point(40, 70);
			this.lblURL.Size = new Size(450, 18);
			this.lblURL.Text = "URL of the DRM server:";
			this.txtURL.Location = new Point(40, 92);
			this.txtURL.Size = new Size(450, 20);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblURL);
			this.Controls.Add(this.txtURL);
			this.Name = "PageDRMOptions";
			this.Size = new Size(630, 350);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
