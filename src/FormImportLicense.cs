/*
 * Shows a dialog that takes a licence file path, typed or browsed, and passes it to Import when
 * Import is pressed. A zero result closes the dialog with OK. Any other result shows an error and
 * leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDFProtector
{
	class FormImportLicense : Form
	{
		private Label lblFile;
		private TextBox txtFile;
		private Button btnBrowse;
		private Button btnImport;
		private Button btnCancel;

		public FormImportLicense()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Virtual so that a subclass such as FormAddDomain can send the same path to
		/// PDFSupport.ImportDomain. The error caption uses the form's Text, so it shows the
		/// subclass's title.
		/// </summary>
		protected virtual int Import(string szLicenseFile)
		{
			return PDFSupport.ImportLicense(szLicenseFile);
		}

		#region UI Handlers
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			if (dlg.ShowDialog() == DialogResult.OK)
				txtFile.Text = dlg.FileName;
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			if (Import(txtFile.Text) == 0)
				DialogResult = DialogResult.OK;
			else
				MessageBox.Show("The license file could not be imported.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblFile = new Label();
			this.txtFile = new TextBox();
			this.btnBrowse = new Button();
			this.btnImport = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblFile.Location = new Point(15, 15);
			this.lblFile.Size = new Size(260, 18);
			this.lblFile.Text = "License file:";
			this.txtFile.Location = new Point(15, 37);
			this.txtFile.Size = new Size(255, 20);
			this.btnBrowse.Location = new Point(275, 35);
			this.btnBrowse.Size = new Size(75, 25);
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.btnImport.Location = new Point(190, 75);
			this.btnImport.Size = new Size(75, 25);
			this.btnImport.Text = "Import";
			this.btnImport.Click += new EventHandler(this.btnImport_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(275, 75);
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.Text = "Cancel";
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(365, 115);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import License";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
