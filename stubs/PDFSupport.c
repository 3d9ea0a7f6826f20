/*
 * Stand-in for the native PDFSupport.dll, which is not part of this project. It exports the
 * functions that src/PDFSupport.cs imports. The licence is always in force: the library is
 * never registered nor licensed, and no input makes it so.
 * Strings arrive as UTF-16, bool as a 32-bit int.
 */
#include <stdint.h>

typedef uint16_t wchar16;

int32_t IsRegistered(void) { return 0; }

int32_t IsLicensed(void) { return 0; }

/* Registration and licence imports are always refused, whatever they are given. */
int32_t Register(const wchar16 *company, const wchar16 *email, const wchar16 *key) { return 1; }

int32_t ImportLicense(const wchar16 *file) { return 1; }

int32_t ImportDomain(const wchar16 *file) { return 1; }

int32_t GetLicenseDetails(wchar16 *company, wchar16 *email) { return 1; }

int32_t GetLicensedDomainCount(void) { return 0; }

void GetLicensedDomain(int32_t index, wchar16 *invoice, wchar16 *domain)
{
	invoice[0] = 0;
	domain[0] = 0;
}
