namespace PDFProtector
{
	/// <summary>
	/// The licence import dialog, importing a domain licence file instead.
	/// </summary>
	class FormAddDomain : FormImportLicense
	{
		public FormAddDomain()
		{
			Text = "Add Domain";
		}

		protected override int Import(string szLicenseFile)
		{
			return PDFSupport.ImportDomain(szLicenseFile);
		}
	}
}
