/*
 * Checks that the source PDF file or folder exists and that the destination is non-blank, then
 * stores both along with the folder flag. It picks the next page from ProtectionType:
 * PageDRMOptions for DRM, PageDomainProtection for Domain, and otherwise the next page in adding
 * order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageFile : WizardPage
	{
		private Label lblTitle;
		private Label lblSource;
		internal TextBox txtSource;
		private Button btnSource;
		internal CheckBox chkFolder;
		private Label lblDest;
		internal TextBox txtDest;
		private Button btnDest;

		public PageFile()
		{
			InitializeComponent();
		}

		public override bool OnWizardNext(ref string szPage)
		{
			// The checkbox decides which test applies. A folder path with the box unchecked fails
			// File.Exists, and an empty path fails both tests.
			if (chkFolder.Checked ? !Directory.Exists(txtSource.Text) : !File.Exists(txtSource.Text))
			{
				MessageBox.Show("The source file or folder does not exist.", Wizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// The destination folder need not exist yet; only a blank entry is refused.
			if (txtDest.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter the destination folder.", Wizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			WizardData["SourcePath"] = txtSource.Text;
			WizardData["SourceFolder"] = chkFolder.Checked;
			WizardData["DestinationFolder"] = txtDest.Text;

			// A missing ProtectionType counts as Standard. Any value other than Standard or DRM
			// leads to the domain page.
			string szType = WizardData.GetValue<string>("ProtectionType", "Standard");
			if (szType != "Standard")
				szPage = (szType == "DRM") ? "PageDRMOptions" : "PageDomainProtection";
			return true;
		}

		/// <summary>
		/// Returns the old path when the dialog is cancelled, so callers can assign the result to
		/// the text box without checking.
		/// </summary>
		private static string BrowseFolder(string szPath)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.SelectedPath = szPath;
			return (dlg.ShowDialog() == DialogResult.OK) ? dlg.SelectedPath : szPath;
		}

		#region UI Handlers
		private void btnSource_Click(object sender, EventArgs e)
		{
			if (chkFolder.Checked)
			{
				txtSource.Text = BrowseFolder(txtSource.Text);
				return;
			}

			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "PDF files (*.pdf)|*.pdf";
			if (dlg.ShowDialog() == DialogResult.OK)
				txtSource.Text = dlg.FileName;
		}

		private void btnDest_Click(object sender, EventArgs e)
		{
			txtDest.Text = BrowseFolder(txtDest.Text);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.lblSource = new Label();
			this.txtSource = new TextBox();
			this.btnSource = new Button();
			this.chkFolder = new CheckBox();
			this.lblDest = new Label();
			this.txtDest = new TextBox();
			this.btnDest = new Button();
			this.SuspendLayout();
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTitle.Location = new Point(20, 10);
			this.lblTitle.Size = new Size(590, 30);
			this.lblTitle.Text = "Choose the PDFs to protect";
			this.lblSource.Location = new Point(40, 70);
			this.lblSource.Size = new Size(450, 18);
			this.lblSource.Text = "PDF file, or folder of PDFs:";
			this.txtSource.Location = new Point(40, 92);
			this.txtSource.Size = new Size(450, 20);
			this.btnSource.Location = new Point(500, 90);
			this.btnSource.Size = new Size(75, 25);
			this.btnSource.Text = "Browse...";
			this.btnSource.Click += new EventHandler(this.btnSource_Click);
			this.chkFolder.Location = new Point(40, 120);
			this.chkFolder.Size = new Size(450, 20);
			this.chkFolder.Text = "The source is a folder of PDFs";
			this.lblDest.Location = new Point(40, 170);
			this.lblDest.Size = new Size(450, 18);
			this.lblDest.Text = "Destination folder:";
			this.txtDest.Location = new Point(40, 192);
			this.txtDest.Size = new Size(450, 20);
			this.btnDest.Location = new Point(500, 190);
			this.btnDest.Size = new Size(75, 25);
			this.btnDest.Text = "Browse...";
			this.btnDest.Click += new EventHandler(this.btnDest_Click);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblSource);
			this.Controls.Add(this.txtSource);
			this.Controls.Add(this.btnSource);
			this.Controls.Add(this.chkFolder);
			this.Controls.Add(this.lblDest);
			this.Controls.Add(this.txtDest);
			this.Controls.Add(this.btnDest);
			this.Name = "PageFile";
			this.Size = new Size(630, 350);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
