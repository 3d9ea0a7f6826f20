using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageProtection : WizardPage
	{
	}
}
