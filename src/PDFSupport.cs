/*
 * Wraps a native library through P/Invoke and takes a snapshot of its registration and license
 * state when constructed. The constructor asks the library whether it is registered and licensed.
 * Only when it is licensed does it read the company, email and domain list into read-only
 * properties. The snapshot is taken once, so callers create a new instance to see changes made
 * through the native registration or import calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace PDFProtector
{
    class PDFSupport
    {
        /// <summary>
        /// All imports use Unicode marshalling, so String and StringBuilder arguments cross as
        /// UTF-16 text, and the Int32 results are status codes that the caller compares.
        /// </summary>
        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        static extern Int32 IsRegistered();

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        static extern Int32 IsLicensed();

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        public static extern Int32 Register(String pszCompanyName, String pszEmail, String pszRegistrationKey);

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        public static extern Int32 ImportLicense(String pszLicenseFile);

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        static extern Int32 GetLicenseDetails(StringBuilder sbCompanyName, StringBuilder sbEmail);

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        public static extern Int32 ImportDomain(String pszLicenseFile);

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        static extern Int32 GetLicensedDomainCount();

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        static extern void GetLicensedDomain(int nIndex, StringBuilder sbInvoice, StringBuilder sbDomain);

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        public static extern Int32 Protect(String szSource, String pszDest, bool bSourceFolder, bool bExpiry, Int32 nYear, Int32 nMonth, Int32 nDay, bool bTimeServer, String pszExpiredMessage, String pszPassword, bool bAllowPrint, bool bPrintAnywhere, bool bAllowRemote, bool bAllowCapture, bool bHideName);

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        public static extern Int32 ProtectDomain(String szSource, String pszDest, bool bSourceFolder, Int32 nDomain1, Int32 nDomain2, Int32 nDomain3);

        [DllImport("PDFSupport.dll", CharSet = CharSet.Unicode)]
        public static extern Int32 ProtectDRM(String szSource, String pszDest, bool bSourceFolder, String szURL);

        public PDFSupport()
        {
            // The list is created before any native call, so it is never null, even when the
            // library is unlicensed or the details call fails.
            LicensedDomains = new List<string>();

            Int32 nResult = IsRegistered();
            // Only a result of exactly 1 counts as true; any other value, such as 0 or -1, leaves
            // the flag false.
            Registered = (nResult == 1);

            nResult = IsLicensed();
            Licensed = (nResult == 1);

            if (Licensed)
            {
                // Each buffer is passed to native code with a capacity of 260 characters, which
                // bounds the text the call can return.
                StringBuilder sbCompanyName = new StringBuilder(260);
                StringBuilder sbEmail = new StringBuilder(260);

                nResult = GetLicenseDetails(sbCompanyName, sbEmail);
                // Here 0 means success, unlike the 1 used by the status checks; on any other
                // result the name and email stay null and the domain list stays empty.
                if (nResult == 0)
                {
                    LicensedCompanyName = sbCompanyName.ToString();
                    LicensedEmail = sbEmail.ToString();

                    Int32 nDomainCount = GetLicensedDomainCount();
                    // A count of 0 or less skips the loop; otherwise each index from 0 to count
                    // minus one fills fresh buffers, and domains are appended in that order.
                    for (int i = 0; i < nDomainCount; i++)
                    {
                        StringBuilder sbInvoice = new StringBuilder(260);
                        StringBuilder sbDomain = new StringBuilder(260);

                        GetLicensedDomain(i, sbInvoice, sbDomain);

                        LicensedDomains.Add(sbDomain.ToString());
                    }
                }
            }
        }


        public bool Registered { get; private set; }

        public bool Licensed { get; private set; }

        public string LicensedCompanyName { get; private set; }

        public string LicensedEmail { get; private set; }

        public List<string> LicensedDomains { get; private set; }
    }

}
