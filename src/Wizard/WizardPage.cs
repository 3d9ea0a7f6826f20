using System.Windows.Forms;

namespace PDFProtector.Wizard
{
	class WizardPage : UserControl
	{
		// The wizard this page was added to.
		public FormWizard Wizard { get; set; }

		public DataDictionary WizardData { get { return Wizard.WizardData; } }

		// Called each time the page is shown.
		public virtual void OnSetActive()
		{
		}

		// False keeps the page; szPage may name the page to show next, else the next page added follows.
		public virtual bool OnWizardNext(ref string szPage)
		{
			return true;
		}
	}
}
