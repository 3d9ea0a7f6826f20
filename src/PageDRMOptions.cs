using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageDRMOptions : WizardPage
	{
	}
}
