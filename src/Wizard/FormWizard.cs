/*
 * Hosts a sequence of WizardPage controls and moves between them. Next asks the current page's
 * OnWizardNext, which may refuse the move or name the target page. Back returns along a stack of
 * the pages actually visited. All pages share one DataDictionary through WizardData, and Next on
 * the last page added closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PDFProtector.Wizard
{
	class FormWizard : Form
	{
		private List<WizardPage> pages = new List<WizardPage>();
		/// <summary>
		/// Holds the pages left by Next, so Back retraces jumps instead of following list order.
		/// </summary>
		private Stack<WizardPage> history = new Stack<WizardPage>();
		private WizardPage current;
		private PictureBox picLogo;
		internal Button btnBack;
		internal Button btnNext;
		private Button btnCancel;

		public FormWizard()
		{
			InitializeComponent();
			WizardData = new DataDictionary();
		}

		public DataDictionary WizardData { get; private set; }

		public Image Logo
		{
			get { return picLogo.Image; }
			set { picLogo.Image = value; }
		}

		public void AddPage(WizardPage page)
		{
			page.Wizard = this;
			page.Visible = false;
			pages.Add(page);
			Controls.Add(page);
		}

		public void EnableBack(bool bEnable)
		{
			btnBack.Enabled = bEnable;
		}

		private void ShowPage(WizardPage page)
		{
			if (current != null)
				current.Visible = false;
			current = page;

			EnableBack(history.Count > 0);
			// Finish marks the last page added, not the last page that can be reached.
			btnNext.Text = (page == pages[pages.Count - 1]) ? "Finish" : "Next >";
			page.OnSetActive();
			page.Visible = true;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (pages.Count > 0)
				ShowPage(pages[0]);
		}

		#region UI Handlers
		private void btnNext_Click(object sender, EventArgs e)
		{
			string szPage = null;
			if (!current.OnWizardNext(ref szPage))
				return;

			int nIndex = pages.IndexOf(current);
			if (nIndex == pages.Count - 1)
			{
				DialogResult = DialogResult.OK;
				return;
			}

			// Pushed before ShowPage so that the history count enables Back. A target page is
			// found by comparing szPage with each page's Name.
			history.Push(current);
			ShowPage(szPage == null ? pages[nIndex + 1] : pages.Find(p => p.Name == szPage));
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			ShowPage(history.Pop());
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.picLogo = new PictureBox();
			this.btnBack = new Button();
			this.btnNext = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.picLogo.Location = new Point(5, 355);
			this.picLogo.Size = new Size(50, 50);
			this.btnBack.Location = new Point(370, 370);
			this.btnBack.Size = new Size(75, 25);
			this.btnBack.Text = "< Back";
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.btnNext.Location = new Point(450, 370);
			this.btnNext.Size = new Size(75, 25);
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(545, 370);
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(630, 410);
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
