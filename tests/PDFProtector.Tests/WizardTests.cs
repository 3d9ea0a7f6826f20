/*
 * Drives a FormWizard through simulated button clicks and checks which page is showing, the state
 * of the Back and Next buttons, and the values stored in WizardData. The helpers Current, Click
 * and Find locate the visible page and named child controls. TestPage is a scripted page: each
 * test sets its next-page route, whether it refuses to advance, and whether it turns off Back.
 * Tests run one at a time because parallel runs are disabled for the whole assembly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDFProtector.Wizard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFProtector.Tests
{
	public class WizardTests
	{
		internal static WizardPage Current(FormWizard wizard)
		{
			// Single throws unless exactly one page is visible, so a test fails if the wizard
			// shows no page or several pages at once.
			return wizard.Controls.OfType<WizardPage>().Single(p => p.Visible);
		}

		static T Click<T>(FormWizard wizard, Button button) where T : WizardPage
		{
			button.PerformClick();
			// IsType both asserts which page the click landed on and returns it typed, so callers
			// can set that page's controls directly.
			return Assert.IsType<T>(Current(wizard));
		}

		internal static Control Find(FormWizard wizard, string szName)
		{
			// The search includes nested controls, and indexing [0] throws if no control has that
			// name.
			return wizard.Controls.Find(szName, true)[0];
		}

		class TestPage : WizardPage
		{
			public string Route;
			public bool Refuse, TurnOffBack;

			public TestPage(string szName)
			{
				Name = szName;
			}

			public override void OnSetActive()
			{
				if (TurnOffBack)
					Wizard.EnableBack(false);
			}

			public override bool OnWizardNext(ref string szPage)
			{
				// When Route is null, the test below expects the wizard to go on to the next added
				// page, as C moves on to D.
				szPage = Route;
				// Returning false keeps the wizard on this page.
				return !Refuse;
			}
		}

		[Fact]
		public void WelcomePageShowsTheDemoState()
		{
			using (FormWizard wizard = Program.CreateWizard())
			{
				wizard.Show();

				Assert.Equal("PageWelcome", Current(wizard).Name);
				Assert.Equal("Welcome to the PDF Protector Wizard", Find(wizard, "lblTitle").Text);
				Assert.StartsWith("This wizard will step you", Find(wizard, "lblWelcome").Text);
				Assert.Same(wizard.WizardData["WelcomeImage"], ((PictureBox)Find(wizard, "picSplash")).Image);
				Assert.Equal("This is a demo version of CopySafe PDF Protector", Find(wizard, "lblLicense").Text);
				Assert.True(Find(wizard, "btnRegister").Visible);
				Assert.False(Find(wizard, "btnDomains").Visible);
			}
		}

		[Fact]
		public void NextBackRouteAndFinish()
		{
			using (FormWizard wizard = new FormWizard())
			{
				// A routes straight to C and skips B, so Back from C returning to A shows the
				// wizard retraces visited pages rather than stepping back by index.
				TestPage a = new TestPage("A") { Route = "C" }, b = new TestPage("B"), c = new TestPage("C"), d = new TestPage("D") { TurnOffBack = true };
				foreach (TestPage page in new[] { a, b, c, d })
					wizard.AddPage(page);
				wizard.Show();
				Assert.Same(a, Current(wizard));
				Assert.False(wizard.btnBack.Enabled);

				wizard.btnNext.PerformClick();
				Assert.Same(c, Current(wizard));
				Assert.True(wizard.btnBack.Enabled);

				wizard.btnBack.PerformClick();
				Assert.Same(a, Current(wizard));

				// Return to C first, so the refusal applies to the click that follows.
				wizard.btnNext.PerformClick();
				c.Refuse = true;
				wizard.btnNext.PerformClick();
				Assert.Same(c, Current(wizard));

				c.Refuse = false;
				wizard.btnNext.PerformClick();
				Assert.Same(d, Current(wizard));
				Assert.False(wizard.btnBack.Enabled);
				// D is the last page, so Next reads Finish, and clicking it closes the wizard with
				// DialogResult.OK.
				Assert.Equal("Finish", wizard.btnNext.Text);

				wizard.btnNext.PerformClick();
				Assert.Equal(DialogResult.OK, wizard.DialogResult);
			}
		}

		[Fact]
		public void StandardAndDRMRoutesStoreTheChoices()
		{
			using (FormWizard wizard = Program.CreateWizard())
			{
				wizard.Show();
				Click<PageProtection>(wizard, wizard.btnNext);
				PageFile file = Click<PageFile>(wizard, wizard.btnNext);
				// The test assembly and the temp folder are a file and a folder that exist on the
				// machine running the tests.
				file.txtSource.Text = typeof(WizardTests).Assembly.Location;
				file.txtDest.Text = Path.GetTempPath();
				PageStandardControl control = Click<PageStandardControl>(wizard, wizard.btnNext);
				control.chkExpiry.Checked = true;
				control.dtpExpiry.Value = new DateTime(2030, 1, 2);
				control.txtPassword.Text = "pw";
				Click<PageStandardProtection>(wizard, wizard.btnNext).chkAllowCapture.Checked = true;
				Click<PageProcess>(wizard, wizard.btnNext);
				DataDictionary data = wizard.WizardData;
				Assert.Equal("Standard", data["ProtectionType"]);
				Assert.Equal(file.txtSource.Text, data["SourcePath"]);
				Assert.Equal(Path.GetTempPath(), data["DestinationFolder"]);
				Assert.Equal(true, data["Expiry"]);
				Assert.Equal(new DateTime(2030, 1, 2), data["ExpiryDate"]);
				Assert.Equal("pw", data["Password"]);
				Assert.Equal(true, data["AllowCapture"]);

				// Step back to PageProtection and choose DRM. After PageFile, the route then goes
				// to PageDRMOptions instead of the standard pages. The same data reference shows
				// the updated values.
				Click<PageStandardProtection>(wizard, wizard.btnBack);
				Click<PageStandardControl>(wizard, wizard.btnBack);
				Click<PageFile>(wizard, wizard.btnBack);
				Click<PageProtection>(wizard, wizard.btnBack).rbDRM.Checked = true;
				Click<PageFile>(wizard, wizard.btnNext);
				Click<PageDRMOptions>(wizard, wizard.btnNext).txtURL.Text = "https://drm.test/";
				Click<PageProcess>(wizard, wizard.btnNext);
				Assert.Equal("DRM", data["ProtectionType"]);
				Assert.Equal("https://drm.test/", data["DRMURL"]);
				Click<PageDRMOptions>(wizard, wizard.btnBack);
			}
		}

		[Fact]
		public void GetValueFallsBackToTheDefault()
		{
			DataDictionary data = new DataDictionary();
			data["Null"] = null;
			data["Text"] = "text";
			data["Bitmap"] = new Bitmap(1, 1);

			// GetValue returns the default for a missing key, a null entry, or a value of the
			// wrong type, so "text" read as an int gives 5. A Bitmap read as Image succeeds
			// because Bitmap derives from Image.
			Assert.Equal("none", data.GetValue("Missing", "none"));
			Assert.Equal("none", data.GetValue("Null", "none"));
			Assert.Equal(5, data.GetValue("Text", 5));
			Assert.Equal("text", data.GetValue("Text", "none"));
			Assert.IsType<Bitmap>(data.GetValue<Image>("Bitmap", null));
		}
	}
}
