/*
 * Starts the application by building the wizard, seeding its shared data and showing it modally;
 * any exception that escapes is turned into an error dialog.
 */
using System;
using System.Windows.Forms;
using System.Text;
using PDFProtector.Wizard;

namespace PDFProtector
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                ShowWizard();
            }
            catch (Exception exc)
            {
                // Splitting into at most 6 pieces and then showing at most 5 keeps the dialog
                // short. With eight stack lines, the sixth piece holds lines six to eight and is
                // dropped.
                string[] szLines = exc.StackTrace.Split(new string[] { "\r\n " }, 6, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder sb = new StringBuilder();
                int nLines = szLines.GetLength(0);
                if (nLines > 5)
                    nLines = 5;
                for (int i = 0; i < nLines; i++)
                    sb.AppendLine(szLines[i]);
                MessageBox.Show(string.Format("{0}\n\n{1}", exc.Message, sb.ToString()), "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        static void ShowWizard()
        {
            // ShowDialog blocks until the wizard closes, so Main's catch also covers exceptions
            // raised by page handlers while it is open.
            CreateWizard().ShowDialog();
        }

        internal static FormWizard CreateWizard()
        {
            FormWizard dlg = new FormWizard();
            dlg.Text = "CopySafe PDF Protector";
            dlg.Logo = Properties.Resources.CopySafe50;

            //
            // Attributes checked by PageWelcome:
            //
            dlg.WizardData["WelcomeTitle"] = "PDF Protector";
            dlg.WizardData["WelcomeMessage"] = "This wizard will step you through the process of protecting PDFs for managed or unmanaged distribution or for displaying on a web site.";
            dlg.WizardData["WelcomeImage"] = Properties.Resources.Welcome;
            // The library snapshot is taken here, before any page is shown; PageWelcome throws if
            // this entry is missing and replaces it after registration or domain changes.
            dlg.WizardData["PDFLibrary"] = new PDFSupport();

            dlg.AddPage(new PageWelcome());
            dlg.AddPage(new PageProtection());
            dlg.AddPage(new PageFile());
            dlg.AddPage(new PageStandardControl());
            dlg.AddPage(new PageStandardProtection());
            dlg.AddPage(new PageDRMOptions());
            dlg.AddPage(new PageDomainProtection());
            dlg.AddPage(new PageProcess());
            dlg.AddPage(new PageComplete());

            return dlg;
        }
    }
}
