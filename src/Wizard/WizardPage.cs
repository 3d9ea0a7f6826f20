using System.Windows.Forms;

namespace PDFProtector.Wizard
{
	class WizardPage : UserControl
	{
		/// <summary>
		/// The wizard this page was added to.
		/// </summary>
		public FormWizard Wizard { get; set; }

		public DataDictionary WizardData { get { return Wizard.WizardData; } }

		/// <summary>
		/// Called each time the page is shown.
		/// </summary>
		public virtual void OnSetActive()
		{
		}

		/// <summary>
		/// False keeps the page; szPage may be set to the Name of the page to show next, else the
		/// next page added follows.
		/// </summary>
		public virtual bool OnWizardNext(ref string szPage)
		{
			return true;
		}
	}
}
