using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageStandardControl : WizardPage
	{
	}
}
