using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageProcess : WizardPage
	{
	}
}
