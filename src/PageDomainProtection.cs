/*
 * Offers three drop-down lists of the LicensedDomains of the PDFSupport object stored under
 * PDFLibrary. At least one domain must be chosen, and the three selected positions go to
 * WizardData for PageProcess.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageDomainProtection : WizardPage
	{
		private Label lblTitle;
		private Label lblDomains;
		private ComboBox cbDomain1;
		private ComboBox cbDomain2;
		private ComboBox cbDomain3;

		public PageDomainProtection()
		{
			InitializeComponent();
		}

		public override void OnSetActive()
		{
			// The welcome page may have reloaded the library, so the lists are filled anew.
			List<string> domains = WizardData.GetValue<PDFSupport>("PDFLibrary", null).LicensedDomains;
			foreach (ComboBox cb in new ComboBox[] { cbDomain1, cbDomain2, cbDomain3 })
			{
				// Clearing the items also drops any earlier selection, so each visit, including
				// one made by Back, starts with nothing chosen.
				cb.Items.Clear();
				cb.Items.AddRange(domains.ToArray());
			}
		}

		public override bool OnWizardNext(ref string szPage)
		{
			if (cbDomain1.SelectedIndex == -1 && cbDomain2.SelectedIndex == -1 && cbDomain3.SelectedIndex == -1)
			{
				MessageBox.Show("Please choose at least one licensed domain. Domains are added on the welcome page.", Wizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// Positions are stored, not names, with -1 for an empty box. PageProcess looks the
			// names up in LicensedDomains by these positions.
			WizardData["Domain1"] = cbDomain1.SelectedIndex;
			WizardData["Domain2"] = cbDomain2.SelectedIndex;
			WizardData["Domain3"] = cbDomain3.SelectedIndex;
			return true;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.lblDomains = new Label();
			this.cbDomain1 = new ComboBox();
			this.cbDomain2 = new ComboBox();
			this.cbDomain3 = new ComboBox();
			this.SuspendLayout();
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTitle.Location = new Point(20, 10);
			this.lblTitle.Size = new Size(590, 30);
			this.lblTitle.Text = "Licensed domains";
			this.lblDomains.Location = new Point(40, 70);
			this.lblDomains.Size = new Size(450, 18);
			this.lblDomains.Text = "Web sites that may display the PDFs:";
			this.cbDomain1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDomain1.Location = new Point(40, 95);
			this.cbDomain1.Size = new Size(300, 21);
			this.cbDomain2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDomain2.Location = new Point(40, 125);
			this.cbDomain2.Size = new Size(300, 21);
			this.cbDomain3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDomain3.Location = new Point(40, 155);
			this.cbDomain3.Size = new Size(300, 21);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblDomains);
			this.Controls.Add(this.cbDomain1);
			this.Controls.Add(this.cbDomain2);
			this.Controls.Add(this.cbDomain3);
			this.Name = "PageDomainProtection";
			this.Size = new Size(630, 350);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
