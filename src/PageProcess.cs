/*
 * Lists the choices gathered in WizardData each time the page is shown. On Next it calls the
 * PDFSupport method that matches ProtectionType, turns the returned code into an outcome line and
 * stores the summary plus that line under Results. The choices list is shared between these two
 * steps, so OnSetActive must run before OnWizardNext or the stored summary is stale or empty.
 * Missing keys fall back to empty strings, false flags, -1 domain positions and today's date.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageProcess : WizardPage
	{
		private Label lblTitle;
		private ListBox lbChoices;
		private List<string> choices = new List<string>();

		public PageProcess()
		{
			InitializeComponent();
		}

		private string GetString(string szKey)
		{
			return WizardData.GetValue<string>(szKey, "");
		}

		private bool Flag(string szKey)
		{
			return WizardData.GetValue<bool>(szKey, false);
		}

		private string YesNo(string szKey)
		{
			return Flag(szKey) ? "yes" : "no";
		}

		/// <summary>
		/// -1 means no domain was chosen in that box, the same value an unselected ComboBox gives.
		/// </summary>
		private int Domain(string szKey)
		{
			return WizardData.GetValue<int>(szKey, -1);
		}

		public override void OnSetActive()
		{
			string szType = GetString("ProtectionType");
			choices.Clear();
			choices.Add("Protection: " + szType);
			choices.Add("Source: " + GetString("SourcePath") + (Flag("SourceFolder") ? " (folder of PDFs)" : ""));
			choices.Add("Destination: " + GetString("DestinationFolder"));
			// Only the options of the chosen type are listed. Any type other than Domain or DRM is
			// summarised as Standard.
			if (szType == "Domain")
			{
				List<string> domains = WizardData.GetValue<PDFSupport>("PDFLibrary", null).LicensedDomains;
				foreach (string szKey in new string[] { "Domain1", "Domain2", "Domain3" })
					if (Domain(szKey) != -1)
						choices.Add("Domain: " + domains[Domain(szKey)]);
			}
			else if (szType == "DRM")
				choices.Add("DRM server: " + GetString("DRMURL"));
			else
			{
				choices.Add("Expires: " + (Flag("Expiry") ? WizardData.GetValue<DateTime>("ExpiryDate", DateTime.Today).ToShortDateString() : "never"));
				choices.Add("Time server: " + YesNo("TimeServer"));
				choices.Add("Expired message: " + GetString("ExpiredMessage"));
				// The password itself is never listed, only whether one is set.
				choices.Add("Password: " + (GetString("Password").Length > 0 ? "yes" : "no"));
				choices.Add("Allow print: " + YesNo("AllowPrint"));
				choices.Add("Print anywhere: " + YesNo("PrintAnywhere"));
				choices.Add("Allow remote: " + YesNo("AllowRemote"));
				choices.Add("Allow capture: " + YesNo("AllowCapture"));
				choices.Add("Hide name: " + YesNo("HideName"));
			}

			lbChoices.Items.Clear();
			lbChoices.Items.AddRange(choices.ToArray());
		}

		public override bool OnWizardNext(ref string szPage)
		{
			string szSource = GetString("SourcePath"), szDest = GetString("DestinationFolder");
			string szType = GetString("ProtectionType");
			bool bFolder = Flag("SourceFolder");
			int nResult;
			if (szType == "Domain")
				nResult = PDFSupport.ProtectDomain(szSource, szDest, bFolder, Domain("Domain1"), Domain("Domain2"), Domain("Domain3"));
			else if (szType == "DRM")
				nResult = PDFSupport.ProtectDRM(szSource, szDest, bFolder, GetString("DRMURL"));
			else
			{
				// Year, month and day are passed separately even when Expiry is false.
				DateTime date = WizardData.GetValue<DateTime>("ExpiryDate", DateTime.Today);
				nResult = PDFSupport.Protect(szSource, szDest, bFolder, Flag("Expiry"), date.Year, date.Month, date.Day, Flag("TimeServer"), GetString("ExpiredMessage"), GetString("Password"),
					Flag("AllowPrint"), Flag("PrintAnywhere"), Flag("AllowRemote"), Flag("AllowCapture"), Flag("HideName"));
			}

			List<string> results = new List<string>(choices);
			// Non-negative results are file counts. -1, -2 and -3 map to fixed messages, and any
			// other negative is shown by number; for example, -7 gives "Failed with error -7.".
			if (nResult >= 0)
				results.Add(nResult + " file(s) protected.");
			else if (nResult == -1)
				results.Add("Failed: the source holds no PDF file.");
			else if (nResult == -2)
				results.Add("Failed: the destination folder could not be written.");
			else if (nResult == -3)
				results.Add("Failed: none of the chosen domains is licensed.");
			else
				results.Add("Failed with error " + nResult + ".");
			WizardData["Results"] = results;
			return true;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.lbChoices = new ListBox();
			this.SuspendLayout();
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTitle.Location = new Point(20, 10);
			this.lblTitle.Size = new Size(590, 30);
			this.lblTitle.Text = "Ready to protect: press Next to start";
			this.lbChoices.Location = new Point(40, 60);
			this.lbChoices.Size = new Size(550, 260);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lbChoices);
			this.Name = "PageProcess";
			this.Size = new Size(630, 350);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
