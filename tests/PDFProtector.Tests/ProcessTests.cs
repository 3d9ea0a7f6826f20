/*
 * These xUnit tests fill the WizardData of the wizard made by Program.CreateWizard and run its
 * single PageProcess through OnSetActive and OnWizardNext. They then check the final Results line
 * and the files written to a fresh temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PDFProtector.Wizard;
using Xunit;

namespace PDFProtector.Tests
{
	public class ProcessTests
	{
		/// <summary>
		/// Arguments alternate file name and file text, so they must come in pairs. No arguments
		/// give an empty folder.
		/// </summary>
		static string NewFolder(params string[] files)
		{
			string szFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(szFolder);
			for (int i = 0; i < files.Length; i += 2)
				File.WriteAllText(Path.Combine(szFolder, files[i]), files[i + 1]);
			return szFolder;
		}

		// Runs the wizard's PageProcess on these WizardData entries and returns the outcome line.
		static string Process(params object[] entries)
		{
			using (FormWizard wizard = Program.CreateWizard())
			{
				for (int i = 0; i < entries.Length; i += 2)
					wizard.WizardData[(string)entries[i]] = entries[i + 1];
				PageProcess page = wizard.Controls.OfType<PageProcess>().Single();
				string szPage = null;
				page.OnSetActive();
				Assert.True(page.OnWizardNext(ref szPage));
				return wizard.WizardData.GetValue<List<string>>("Results", null).Last();
			}
		}

		[Fact]
		public void StandardProtectsEachPdfOfAFolder()
		{
			// Only a.pdf and b.PDF both end in .pdf, in any case, and begin with %PDF, so two of
			// the four files are expected: c.pdf lacks the header and d.txt has another extension.
			string szSource = NewFolder("a.pdf", "%PDF-1.4 one", "b.PDF", "%PDF-1.7 two", "c.pdf", "no PDF", "d.txt", "%PDF-1.4"), szDest = NewFolder();
			Assert.Equal("2 file(s) protected.", Process("ProtectionType", "Standard", "SourcePath", szSource, "SourceFolder", true, "DestinationFolder", szDest,
				"Expiry", true, "ExpiryDate", new DateTime(2030, 1, 2), "Password", "pw", "AllowPrint", true, "HideName", true));

			Assert.Equal(new[] { "a.spdf", "b.spdf" }, Directory.GetFiles(szDest).Select(Path.GetFileName).OrderBy(s => s));
			byte[] data = File.ReadAllBytes(Path.Combine(szDest, "a.spdf"));
			string szText = Encoding.ASCII.GetString(data);
			// The header ends at the first blank line, and the body starts just past it.
			int nBody = szText.IndexOf("\n\n") + 2;
			Assert.Equal("kind=Standard\nexpiry=2030-01-02\ntimeserver=no\nexpiredmessage=\npassword=yes\nallowprint=yes\nprintanywhere=no\nallowremote=no\nallowcapture=no\nhidename=yes\n\n", szText.Substring(0, nBody));
			// The body is expected to be the source with each byte XORed with the password's
			// characters in turn.
			Assert.Equal("%PDF-1.4 one", new string(data.Skip(nBody).Select((b, i) => (char)(b ^ "pw"[i % 2])).ToArray()));
		}

		[Fact]
		public void DRMProtectsOneFile()
		{
			string szSource = NewFolder("one.pdf", "%PDF-1.4 one"), szDest = NewFolder();
			// SourceFolder is unset, so the path is treated as a single file. The DRM body is
			// expected to be the unchanged PDF after the header.
			Assert.Equal("1 file(s) protected.", Process("ProtectionType", "DRM", "SourcePath", Path.Combine(szSource, "one.pdf"), "DestinationFolder", szDest, "DRMURL", "https://drm.test/"));
			Assert.Equal("kind=DRM\nurl=https://drm.test/\n\n%PDF-1.4 one", File.ReadAllText(Path.Combine(szDest, "one.spdf")));
		}

		[Fact]
		public void FailuresAreListed()
		{
			string szSource = NewFolder("note.pdf", "no PDF");
			Assert.Equal("Failed: the source holds no PDF file.", Process("ProtectionType", "Standard", "SourcePath", szSource, "SourceFolder", true, "DestinationFolder", NewFolder()));
			// No Domain keys are set, so all three positions reach ProtectDomain as -1. The same
			// folder is expected to give the domain message, not the no-PDF one.
			Assert.Equal("Failed: none of the chosen domains is licensed.", Process("ProtectionType", "Domain", "SourcePath", szSource, "SourceFolder", true, "DestinationFolder", NewFolder()));
		}
	}
}
