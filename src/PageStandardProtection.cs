using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageStandardProtection : WizardPage
	{
	}
}
