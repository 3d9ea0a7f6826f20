/*
 * Collects a company name, an e-mail and a registration key and passes them to
 * PDFSupport.Register. The dialog closes with OK only when all three fields are non-blank and
 * Register returns 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDFProtector
{
	class FormRegister : Form
	{
		private Label lblCompany;
		private Label lblEmail;
		private Label lblKey;
		private TextBox txtCompany;
		private TextBox txtEmail;
		private TextBox txtKey;
		private Button btnRegister;
		private Button btnCancel;

		public FormRegister()
		{
			InitializeComponent();
		}

		#region UI Handlers
		private void btnRegister_Click(object sender, EventArgs e)
		{
			// Text made only of whitespace counts as empty, so Register is not called until each
			// field holds a visible character. The dialog stays open after the warning.
			if (string.IsNullOrWhiteSpace(txtCompany.Text) || string.IsNullOrWhiteSpace(txtEmail.Text) || string.IsNullOrWhiteSpace(txtKey.Text))
			{
				MessageBox.Show("Please enter the company name, e-mail and registration key.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (PDFSupport.Register(txtCompany.Text, txtEmail.Text, txtKey.Text) == 0)
				DialogResult = DialogResult.OK;
			else
				MessageBox.Show("Registration failed: these details were not accepted.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblCompany = new Label();
			this.lblEmail = new Label();
			this.lblKey = new Label();
			this.txtCompany = new TextBox();
			this.txtEmail = new TextBox();
			this.txtKey = new TextBox();
			this.btnRegister = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblCompany.Location = new Point(15, 18);
			this.lblCompany.Size = new Size(110, 18);
			this.lblCompany.Text = "Company name:";
			this.lblEmail.Location = new Point(15, 48);
			this.lblEmail.Size = new Size(110, 18);
			this.lblEmail.Text = "E-mail:";
			this.lblKey.Location = new Point(15, 78);
			this.lblKey.Size = new Size(110, 18);
			this.lblKey.Text = "Registration key:";
			this.txtCompany.Location = new Point(130, 15);
			this.txtCompany.Size = new Size(220, 20);
			this.txtEmail.Location = new Point(130, 45);
			this.txtEmail.Size = new Size(220, 20);
			this.txtKey.Location = new Point(130, 75);
			this.txtKey.Size = new Size(220, 20);
			this.btnRegister.Location = new Point(190, 110);
			this.btnRegister.Size = new Size(75, 25);
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(275, 110);
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.Text = "Cancel";
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(365, 150);
			this.Controls.Add(this.lblCompany);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblKey);
			this.Controls.Add(this.txtCompany);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.txtKey);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Register";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
