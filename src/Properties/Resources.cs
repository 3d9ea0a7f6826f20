using System.Drawing;

namespace PDFProtector.Properties
{
	// The images are embedded PNGs; both are blank placeholders.
	class Resources
	{
		internal static Bitmap Welcome { get { return new Bitmap(typeof(Resources), "Welcome.png"); } }

		internal static Bitmap CopySafe50 { get { return new Bitmap(typeof(Resources), "CopySafe50.png"); } }
	}
}
