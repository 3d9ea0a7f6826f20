using System.Windows.Forms;

namespace PDFProtector
{
	class FormImportLicense : Form
	{
	}
}
