/*
 * Implements the first wizard page, which shows a welcome title, message and image from the shared
 * wizard data. It also shows a license panel driven by the PDFSupport instance stored under
 * PDFLibrary. OnSetActive switches that panel between a licensed view listing company, email and
 * domains and a demo view with a Register button. The button handlers open registration, license
 * or domain dialogs, then store a freshly built PDFSupport so this page and later pages read the
 * updated state.
 */
using System;
using System.Windows.Forms;

namespace PDFProtector
{

    [System.ComponentModel.DesignTimeVisible(false)]
    [System.ComponentModel.ToolboxItem(false)]
    class PageWelcome : PDFProtector.Wizard.WizardPage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picSplash;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblDomains;
        private System.Windows.Forms.GroupBox groupLicense;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.ListBox lbDomains;
        private System.Windows.Forms.Button btnDomains;

        public PageWelcome()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With WelcomeTitle set to "PDF Protector", the title reads "Welcome to the PDF Protector
        /// Wizard". A missing WelcomeMessage gives an empty label, and a missing or wrongly typed
        /// WelcomeImage falls back to the built-in image.
        /// </summary>
        public override void OnSetActive()
        {
            lblTitle.Text = "Welcome to the " + WizardData.GetValue<string>("WelcomeTitle", "") + " Wizard";
            lblWelcome.Text = WizardData.GetValue<string>("WelcomeMessage", "");

            picSplash.Image = WizardData.GetValue<System.Drawing.Bitmap>("WelcomeImage", Properties.Resources.Welcome);

            PDFSupport lib = WizardData.GetValue<PDFSupport>("PDFLibrary", null);
            // GetValue also returns null when the stored value is not a PDFSupport, so a mistyped
            // entry raises this exception just as a missing one does.
            if (lib == null)
                throw new Exception("Internal error: PDF Library unavailable!");

            if (lib.Licensed)
            {
                btnRegister.Visible = false;

                lblCompany.Visible = true;
                lblEmail.Visible = true;
                lblDomains.Visible = true;
                lbDomains.Visible = true;
                btnDomains.Visible = true;

                lblLicense.Text = "Registered to:";
                lblCompany.Text = lib.LicensedCompanyName;
                lblEmail.Text = lib.LicensedEmail;
                lblDomains.Text = "Licensed domains:";
                // AddRange appends to whatever the list already holds, so btnRegister_Click clears
                // it before calling this method again.
                lbDomains.Items.AddRange(lib.LicensedDomains.ToArray());
            }
            else
            {
                btnRegister.Visible = true;

                lblLicense.Text = "This is a demo version of CopySafe PDF Protector";
                lblCompany.Visible = false;
                lblEmail.Visible = false;
                lblDomains.Visible = false;
                lbDomains.Visible = false;
                btnDomains.Visible = false;
            }
        }

        public override bool OnWizardNext(ref string szPage)
        {
            return true;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            PDFSupport lib = WizardData.GetValue<PDFSupport>("PDFLibrary", null);
            if (lib == null)
                throw new Exception("Internal error: PDF Library unavailable!");

            // Unregistered users get the registration dialog, and registered but unlicensed users
            // get the license import dialog; when both flags are true, no dialog opens.
            if (!lib.Registered)
            {
                FormRegister dlg = new FormRegister();
                dlg.ShowDialog();
            }
            else if (!lib.Licensed)
            {
                FormImportLicense dlg = new FormImportLicense();
                dlg.ShowDialog();
            }

            // As we dont know if the user got an update, we reload the library and details
            lib = new PDFSupport();
            // A new instance is built whatever the dialog returned, and storing it under
            // PDFLibrary lets every reader of that key see the new state.
            WizardData["PDFLibrary"] = lib;

            lbDomains.Items.Clear();
            OnSetActive();
        }

        private void btnDomains_Click(object sender, EventArgs e)
        {
            FormAddDomain dlg = new FormAddDomain();
            // Cancel leaves both the list and the stored library untouched; any other result
            // reloads the domains.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            lbDomains.Items.Clear();

            PDFSupport lib = WizardData.GetValue<PDFSupport>("PDFLibrary", null);
            if (lib == null)
                throw new Exception("Internal error: PDF Library unavailable!");

            // As we dont know if the user got an update, we reload the library and details
            lib = new PDFSupport();
            WizardData["PDFLibrary"] = lib;

            // The list box is sorted, so domains appear alphabetically rather than in the order
            // the library returned them.
            lbDomains.Items.AddRange(lib.LicensedDomains.ToArray());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the page layout; the license controls sit inside groupLicense, and OnSetActive
        /// sets their visibility and text later.
        /// </summary>
        private void InitializeComponent()
        {
            this.picSplash = new System.Windows.Forms.PictureBox();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblLicense = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblDomains = new System.Windows.Forms.Label();
            this.groupLicense = new System.Windows.Forms.GroupBox();
            this.btnDomains = new System.Windows.Forms.Button();
            this.lbDomains = new System.Windows.Forms.ListBox();
            this.btnRegister = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picSplash)).BeginInit();
            this.groupLicense.SuspendLayout();
            this.SuspendLayout();
            // 
            // picSplash
            // 
            this.picSplash.Dock = System.Windows.Forms.DockStyle.Left;
            this.picSplash.Image = global::PDFProtector.Properties.Resources.Welcome;
            this.picSplash.Location = new System.Drawing.Point(0, 0);
            this.picSplash.Name = "picSplash";
            this.picSplash.Size = new System.Drawing.Size(190, 350);
            this.picSplash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSplash.TabIndex = 1;
            this.picSplash.TabStop = false;
            // 
            // lblWelcome
            // 
            this.lblWelcome.Location = new System.Drawing.Point(220, 50);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(380, 40);
            this.lblWelcome.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(220, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(380, 30);
            this.lblTitle.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 40);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblLicense
            // 
            this.lblLicense.Location = new System.Drawing.Point(15, 30);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(340, 18);
            this.lblLicense.TabIndex = 5;
            // 
            // lblCompany
            // 
            this.lblCompany.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCompany.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCompany.Location = new System.Drawing.Point(35, 56);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(320, 18);
            this.lblCompany.TabIndex = 7;
            // 
            // lblEmail
            // 
            this.lblEmail.BackColor = System.Drawing.Color.Gainsboro;
            this.lblEmail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEmail.Location = new System.Drawing.Point(35, 80);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(320, 18);
            this.lblEmail.TabIndex = 8;
            // 
            // lblDomains
            // 
            this.lblDomains.Location = new System.Drawing.Point(35, 108);
            this.lblDomains.Name = "lblDomains";
            this.lblDomains.Size = new System.Drawing.Size(320, 18);
            this.lblDomains.TabIndex = 9;
            // 
            // groupLicense
            // 
            this.groupLicense.Controls.Add(this.btnDomains);
            this.groupLicense.Controls.Add(this.lbDomains);
            this.groupLicense.Controls.Add(this.btnRegister);
            this.groupLicense.Controls.Add(this.lblDomains);
            this.groupLicense.Controls.Add(this.lblEmail);
            this.groupLicense.Controls.Add(this.lblCompany);
            this.groupLicense.Controls.Add(this.lblLicense);
            this.groupLicense.Location = new System.Drawing.Point(205, 120);
            this.groupLicense.Name = "groupLicense";
            this.groupLicense.Size = new System.Drawing.Size(408, 220);
            this.groupLicense.TabIndex = 10;
            this.groupLicense.TabStop = false;
            this.groupLicense.Text = "License";
            // 
            // btnDomains
            // 
            this.btnDomains.BackColor = System.Drawing.SystemColors.Control;
            this.btnDomains.Location = new System.Drawing.Point(276, 136);
            this.btnDomains.Name = "btnDomains";
            this.btnDomains.Size = new System.Drawing.Size(75, 23);
            this.btnDomains.TabIndex = 12;
            this.btnDomains.Text = "Add Domain";
            this.btnDomains.UseVisualStyleBackColor = false;
            this.btnDomains.Click += new System.EventHandler(this.btnDomains_Click);
            // 
            // lbDomains
            // 
            this.lbDomains.FormattingEnabled = true;
            this.lbDomains.Location = new System.Drawing.Point(70, 136);
            this.lbDomains.Name = "lbDomains";
            this.lbDomains.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbDomains.Size = new System.Drawing.Size(200, 69);
            this.lbDomains.Sorted = true;
            this.lbDomains.TabIndex = 11;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.SystemColors.Control;
            this.btnRegister.Location = new System.Drawing.Point(110, 70);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(100, 28);
            this.btnRegister.TabIndex = 10;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // PageWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupLicense);
            this.Controls.Add(this.lblWelcome);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picSplash);
            this.Name = "PageWelcome";
            this.Size = new System.Drawing.Size(630, 350);
            ((System.ComponentModel.ISupportInitialize)(this.picSplash)).EndInit();
            this.groupLicense.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
