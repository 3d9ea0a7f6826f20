using PDFProtector.Wizard;

namespace PDFProtector
{
	class PageDomainProtection : WizardPage
	{
	}
}
