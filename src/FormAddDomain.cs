using System.Windows.Forms;

namespace PDFProtector
{
	class FormAddDomain : Form
	{
	}
}
