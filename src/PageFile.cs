using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageFile : WizardPage
	{
	}
}
