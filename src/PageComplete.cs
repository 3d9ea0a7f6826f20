/*
 * Final wizard page: on activation it disables Back and lists the result strings stored under
 * "Results" in the shared wizard data, and its button opens the path stored under
 * "DestinationFolder".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PDFProtector.Wizard;
using System.Diagnostics;

namespace PDFProtector
{
	[DesignTimeVisible(false), ToolboxItem(false)]
	class PageComplete : WizardPage
	{
		private IContainer components;
		private PictureBox picSplash;
		private Label lblTitle;
		private ListBox lbResults;
		private Button btnOpenFolder;

		public PageComplete()
		{
			InitializeComponent();
		}

		public override void OnSetActive()
		{
			Wizard.EnableBack(false);

			// When no "Results" entry exists, the null default leaves the list box untouched.
			List<string> results = WizardData.GetValue<List<string>>("Results", null);
			if (results == null)
				return;

			lbResults.Items.AddRange(results.ToArray());
		}

		#region UI Handlers
		private void btnOpenFolder_Click(object sender, EventArgs e)
		{
			// Passing a folder path to Process.Start lets the shell open that folder.
			Process.Start(WizardData.GetValue<string>("DestinationFolder", ""));
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.picSplash = new PictureBox();
			this.lblTitle = new Label();
			this.lbResults = new ListBox();
			this.btnOpenFolder = new Button();
			((ISupportInitialize)(this.picSplash)).BeginInit();
			this.SuspendLayout();
			// 
			// picSplash
			// 
			this.picSplash.Dock = DockStyle.Left;
			this.picSplash.Image = PDFProtector.Properties.Resources.Welcome;
			this.picSplash.Location = new Point(0, 0);
			this.picSplash.Name = "picSplash";
			this.picSplash.Size = new Size(190, 350);
			this.picSplash.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picSplash.TabIndex = 2;
			this.picSplash.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
			this.lblTitle.Location = new Point(220, 10);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(380, 30);
			this.lblTitle.TabIndex = 4;
			this.lblTitle.Text = "The PDF Protector Wizard is Complete!";
			// 
			// lbResults
			// 
			this.lbResults.FormattingEnabled = true;
			this.lbResults.Location = new Point(230, 110);
			this.lbResults.Name = "lbResults";
			this.lbResults.Size = new Size(350, 160);
			this.lbResults.TabIndex = 5;
			// 
			// btnOpenFolder
			// 
			this.btnOpenFolder.Location = new Point(325, 290);
			this.btnOpenFolder.Name = "btnOpenFolder";
			this.btnOpenFolder.Size = new Size(160, 30);
			this.btnOpenFolder.TabIndex = 6;
			this.btnOpenFolder.Text = "Open Destination Folder";
			this.btnOpenFolder.UseVisualStyleBackColor = true;
			this.btnOpenFolder.Click += new EventHandler(this.btnOpenFolder_Click);
			// 
			// PageComplete
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.btnOpenFolder);
			this.Controls.Add(this.lbResults);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.picSplash);
			this.Name = "PageComplete";
			this.Size = new Size(630, 350);
			((ISupportInitialize)(this.picSplash)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
