/*
 * Maps the three radio buttons to the ProtectionType strings Standard, Domain or DRM, which
 * PageFile and PageProcess compare against. Standard is checked at first and is also the fallback.
 */
using System.Drawing;
using System.Windows.Forms;
using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageProtection : WizardPage
	{
		private Label lblTitle;
		private RadioButton rbStandard;
		private RadioButton rbDomain;
		internal RadioButton rbDRM;

		public PageProtection()
		{
			InitializeComponent();
		}

		public override bool OnWizardNext(ref string szPage)
		{
			WizardData["ProtectionType"] = rbDomain.Checked ? "Domain" : (rbDRM.Checked ? "DRM" : "Standard");
			return true;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.rbStandard = new RadioButton();
			this.rbDomain = new RadioButton();
			this.rbDRM = new RadioButton();
			this.SuspendLayout();
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTitle.Location = new Point(20, 10);
			this.lblTitle.Size = new Size(590, 30);
			this.lblTitle.Text = "Choose the kind of protection";
			this.rbStandard.Checked = true;
			this.rbStandard.Location = new Point(40, 70);
			this.rbStandard.Size = new Size(560, 40);
			this.rbStandard.Text = "Standard: unmanaged distribution, with expiry, password, print and capture options";
			this.rbDomain.Location = new Point(40, 130);
			this.rbDomain.Size = new Size(560, 40);
			this.rbDomain.Text = "Domain: display on your licensed web sites";
			this.rbDRM.Location = new Point(40, 190);
			this.rbDRM.Size = new Size(560, 40);
			this.rbDRM.Text = "DRM: managed distribution through a DRM server";
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.rbStandard);
			this.Controls.Add(this.rbDomain);
			this.Controls.Add(this.rbDRM);
			this.Name = "PageProtection";
			this.Size = new Size(630, 350);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
