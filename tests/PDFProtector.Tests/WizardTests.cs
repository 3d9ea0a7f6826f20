using System.Drawing;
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
			return wizard.Controls.OfType<WizardPage>().Single(p => p.Visible);
		}

		internal static Control Find(FormWizard wizard, string szName)
		{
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
				szPage = Route;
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

				wizard.btnNext.PerformClick();
				c.Refuse = true;
				wizard.btnNext.PerformClick();
				Assert.Same(c, Current(wizard));

				c.Refuse = false;
				wizard.btnNext.PerformClick();
				Assert.Same(d, Current(wizard));
				Assert.False(wizard.btnBack.Enabled);
				Assert.Equal("Finish", wizard.btnNext.Text);

				wizard.btnNext.PerformClick();
				Assert.Equal(DialogResult.OK, wizard.DialogResult);
			}
		}

		[Fact]
		public void GetValueFallsBackToTheDefault()
		{
			DataDictionary data = new DataDictionary();
			data["Null"] = null;
			data["Text"] = "text";
			data["Bitmap"] = new Bitmap(1, 1);

			Assert.Equal("none", data.GetValue("Missing", "none"));
			Assert.Equal("none", data.GetValue("Null", "none"));
			Assert.Equal(5, data.GetValue("Text", 5));
			Assert.Equal("text", data.GetValue("Text", "none"));
			Assert.IsType<Bitmap>(data.GetValue<Image>("Bitmap", null));
		}
	}
}
