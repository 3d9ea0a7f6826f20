using System.Windows.Forms;

namespace PDFProtector
{
	class FormRegister : Form
	{
	}
}
