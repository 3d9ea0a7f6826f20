/*
 * Stand-in for the native PDFSupport.dll, which is not part of this project. It exports the
 * functions that src/PDFSupport.cs imports. The licence is always in force: the library is
 * never registered nor licensed, and no input makes it so.
 * Strings arrive as UTF-16, bool as a 32-bit int.
 */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <uchar.h>

int32_t IsRegistered(void) { return 0; }

int32_t IsLicensed(void) { return 0; }

/* Registration and licence imports are always refused, whatever they are given. */
int32_t Register(const char16_t *company, const char16_t *email, const char16_t *key) { return 1; }

int32_t ImportLicense(const char16_t *file) { return 1; }

int32_t ImportDomain(const char16_t *file) { return 1; }

int32_t GetLicenseDetails(char16_t *company, char16_t *email) { return 1; }

int32_t GetLicensedDomainCount(void) { return 0; }

void GetLicensedDomain(int32_t index, char16_t *invoice, char16_t *domain)
{
	invoice[0] = 0;
	domain[0] = 0;
}

/* A new UTF-8 copy of a UTF-16 string; NULL gives "". */
static char *utf8(const char16_t *s)
{
	size_t n = 0, i;
	while (s && s[n])
		n++;
	char *out = malloc(n * 3 + 1), *p = out;
	for (i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		if (c < 0x80)
			*p++ = c;
		else if (c < 0x800)
			*p++ = 0xC0 | c >> 6;
		else if (c < 0x10000)
			*p++ = 0xE0 | c >> 12;
		else {
			*p++ = 0xF0 | c >> 18;
			*p++ = 0x80 | (c >> 12 & 0x3F);
		}
		if (c >= 0x800)
			*p++ = 0x80 | (c >> 6 & 0x3F);
		if (c >= 0x80)
			*p++ = 0x80 | (c & 0x3F);
	}
	*p = 0;
	return out;
}

static const char *yes_no(int32_t b) { return b ? "yes" : "no"; }

/* Writes one PDF as <dest>/<name>.spdf: the header lines, an empty line, then its bytes XORed
 * with the password. Returns 1 when written, 0 when the file is no PDF, -2 when the destination
 * can't be written. */
static int protect_file(const char *path, const char *dest, const char *header, const char *password)
{
	char magic[5];
	FILE *in = fopen(path, "rb");
	if (!in)
		return 0;
	if (fread(magic, 1, 5, in) != 5 || memcmp(magic, "%PDF-", 5)) {
		fclose(in);
		return 0;
	}
	rewind(in);

	const char *name = strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
	int len = strrchr(name, '.') ? (int)(strrchr(name, '.') - name) : (int)strlen(name);
	char *out_path = malloc(strlen(dest) + len + 7);
	sprintf(out_path, "%s/%.*s.spdf", dest, len, name);
	FILE *out = fopen(out_path, "wb");
	free(out_path);
	if (!out) {
		fclose(in);
		return -2;
	}

	fprintf(out, "%s\n", header);
	size_t keylen = strlen(password), i = 0;
	int c;
	while ((c = getc(in)) != EOF)
		putc(keylen ? c ^ (unsigned char)password[i++ % keylen] : c, out);
	fclose(in);
	return fclose(out) ? -2 : 1;
}

/* The source is one file, or with folder each *.pdf in it. Returns the number of files
 * written, -1 when the source holds no PDF, -2 when the destination can't be written. */
static int32_t protect(const char16_t *source, const char16_t *dest, int32_t folder, const char *header, const char *password)
{
	char *src = utf8(source), *dst = utf8(dest);
	int32_t count = 0;
	if (!folder)
		count = protect_file(src, dst, header, password);
	else {
		DIR *dir = opendir(src);
		struct dirent *entry;
		while (dir && count >= 0 && (entry = readdir(dir))) {
			size_t n = strlen(entry->d_name);
			if (n < 4 || strcasecmp(entry->d_name + n - 4, ".pdf"))
				continue;
			char *path = malloc(strlen(src) + n + 2);
			sprintf(path, "%s/%s", src, entry->d_name);
			int r = protect_file(path, dst, header, password);
			free(path);
			count = r < 0 ? r : count + r;
		}
		if (dir)
			closedir(dir);
	}
	free(src);
	free(dst);
	return count == 0 ? -1 : count;
}

int32_t Protect(const char16_t *source, const char16_t *dest, int32_t folder, int32_t expiry, int32_t year, int32_t month, int32_t day,
	int32_t timeserver, const char16_t *expired_message, const char16_t *password, int32_t print, int32_t print_anywhere,
	int32_t remote, int32_t capture, int32_t hide_name)
{
	char *message = utf8(expired_message), *pwd = utf8(password), date[32] = "none";
	char *header = malloc(strlen(message) + 256);
	if (expiry)
		sprintf(date, "%04d-%02d-%02d", year, month, day);
	sprintf(header, "kind=Standard\nexpiry=%s\ntimeserver=%s\nexpiredmessage=%s\npassword=%s\n"
		"allowprint=%s\nprintanywhere=%s\nallowremote=%s\nallowcapture=%s\nhidename=%s\n",
		date, yes_no(timeserver), message, yes_no(*pwd), yes_no(print), yes_no(print_anywhere), yes_no(remote), yes_no(capture), yes_no(hide_name));
	int32_t result = protect(source, dest, folder, header, pwd);
	free(message);
	free(pwd);
	free(header);
	return result;
}

/* Only licensed domains count; with none of them chosen it returns -3. */
int32_t ProtectDomain(const char16_t *source, const char16_t *dest, int32_t folder, int32_t domain1, int32_t domain2, int32_t domain3)
{
	int32_t domains[3] = { domain1, domain2, domain3 }, licensed = 0, i;
	char header[128] = "kind=Domain\n";
	for (i = 0; i < 3; i++)
		if (domains[i] >= 0 && domains[i] < GetLicensedDomainCount()) {
			sprintf(header + strlen(header), "domain%d=%d\n", i + 1, domains[i]);
			licensed++;
		}
	return licensed ? protect(source, dest, folder, header, "") : -3;
}

int32_t ProtectDRM(const char16_t *source, const char16_t *dest, int32_t folder, const char16_t *url)
{
	char *u = utf8(url), *header = malloc(strlen(u) + 32);
	sprintf(header, "kind=DRM\nurl=%s\n", u);
	int32_t result = protect(source, dest, folder, header, "");
	free(u);
	free(header);
	return result;
}
