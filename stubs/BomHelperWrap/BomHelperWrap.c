/*
 * Stand-in for the native BomHelperWrap.dll, which can't be had here. It is not the maker's code:
 * it does the same jobs in formats of its own, for the managed wrapper in
 * src/BomEasySettingWizard/BomHelperWrap.cs. Strings are UTF-16 (as CharSet.Unicode marshals
 * them), BOOL is int. fnGetLicenseKeyInfo refuses every key: the licence check stays in force.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef uint16_t WCHAR;
typedef int BOOL;

#define TRUE 1
#define FALSE 0

static size_t wlen(const WCHAR *s)
{
    size_t n = 0;
    while (s[n] != 0) {
        n++;
    }
    return n;
}

/* Copies an ASCII text into a UTF-16 buffer of size characters, cut to fit. */
static void put_ascii(WCHAR *dst, size_t size, const char *src)
{
    size_t i;
    if (size == 0) {
        return;
    }
    for (i = 0; src[i] != 0 && i + 1 < size; i++) {
        dst[i] = (WCHAR)(unsigned char)src[i];
    }
    dst[i] = 0;
}

/* ---- Encrypt / Decrypt: each UTF-16 unit XOR a key that moves with its position, as 4 hex digits,
 * behind the marker "BE1". ---- */

static const char MARKER[] = "BE1";
static const char HEX[] = "0123456789ABCDEF";

static WCHAR key_at(size_t i)
{
    return (WCHAR)(0x5A3C + i * 0x9E37u);
}

BOOL fnEncrypt(const WCHAR *plainText, WCHAR *encodeText, int encodeTextLength)
{
    size_t n = wlen(plainText);
    size_t i, j;
    if (encodeTextLength < 0 || (size_t)encodeTextLength < 3 + n * 4 + 1) {
        return FALSE;
    }
    for (i = 0; i < 3; i++) {
        encodeText[i] = (WCHAR)MARKER[i];
    }
    for (i = 0; i < n; i++) {
        WCHAR v = plainText[i] ^ key_at(i);
        for (j = 0; j < 4; j++) {
            encodeText[3 + i * 4 + j] = (WCHAR)HEX[(v >> (12 - 4 * j)) & 0xF];
        }
    }
    encodeText[3 + n * 4] = 0;
    return TRUE;
}

static int hex_value(WCHAR c)
{
    if (c >= '0' && c <= '9') {
        return c - '0';
    }
    if (c >= 'A' && c <= 'F') {
        return c - 'A' + 10;
    }
    return -1;
}

BOOL fnDecrypt(const WCHAR *encodeText, WCHAR *plainText, int plainTextLength)
{
    size_t len = wlen(encodeText);
    size_t n, i, j;
    if (len < 3 || (len - 3) % 4 != 0) {
        return FALSE;
    }
    for (i = 0; i < 3; i++) {
        if (encodeText[i] != (WCHAR)MARKER[i]) {
            return FALSE;
        }
    }
    n = (len - 3) / 4;
    if (plainTextLength < 0 || (size_t)plainTextLength < n + 1) {
        return FALSE;
    }
    for (i = 0; i < n; i++) {
        WCHAR v = 0;
        for (j = 0; j < 4; j++) {
            int h = hex_value(encodeText[3 + i * 4 + j]);
            if (h < 0) {
                return FALSE;
            }
            v = (WCHAR)((v << 4) | h);
        }
        plainText[i] = v ^ key_at(i);
    }
    plainText[n] = 0;
    return TRUE;
}

/* ---- Licence keys: the licence server is not rebuilt, so no key is valid. ---- */

BOOL fnGetLicenseKeyInfo(const WCHAR *licenseKey, uint32_t *productCode, uint32_t *term,
                         uint32_t *licenceNum, uint32_t *addInfo, WCHAR *keyDetail,
                         uint32_t keyDetailSize)
{
    (void)licenseKey;
    *productCode = 0;
    *term = 0;
    *licenceNum = 0;
    *addInfo = 0;
    if (keyDetailSize > 0) {
        keyDetail[0] = 0;
    }
    return FALSE;
}

/* ---- Monitor templates: the connection type must be -1..3 and the file must open. ---- */

/* UTF-16 to UTF-8 for fopen; FALSE when it does not fit. */
static BOOL to_utf8(const WCHAR *src, char *dst, size_t size)
{
    size_t o = 0;
    for (; *src != 0; src++) {
        uint32_t c = *src;
        if (c >= 0xD800 && c < 0xDC00 && src[1] >= 0xDC00 && src[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (src[1] - 0xDC00);
            src++;
        }
        if (o + 4 >= size) {
            return FALSE;
        }
        if (c < 0x80) {
            dst[o++] = (char)c;
        } else if (c < 0x800) {
            dst[o++] = (char)(0xC0 | (c >> 6));
            dst[o++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            dst[o++] = (char)(0xE0 | (c >> 12));
            dst[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            dst[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            dst[o++] = (char)(0xF0 | (c >> 18));
            dst[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
            dst[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            dst[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    dst[o] = 0;
    return TRUE;
}

BOOL fnInstanceMatchMonitorTemplate(int instanceConType, const WCHAR *templatePath,
                                    WCHAR *errorMessage, uint32_t errorMessageSize)
{
    char path[4096];
    char text[64];
    FILE *file;
    if (instanceConType < -1 || instanceConType > 3) {
        snprintf(text, sizeof(text), "Unknown connection type: %d", instanceConType);
        put_ascii(errorMessage, errorMessageSize, text);
        return FALSE;
    }
    if (!to_utf8(templatePath, path, sizeof(path)) || (file = fopen(path, "rb")) == NULL) {
        put_ascii(errorMessage, errorMessageSize, "The template file can't be opened.");
        return FALSE;
    }
    fclose(file);
    if (errorMessageSize > 0) {
        errorMessage[0] = 0;
    }
    return TRUE;
}

/* ---- Command line: /name:"value" pairs separated by one space, a " inside a value doubled. ---- */

BOOL fnMakeCommandLine(WCHAR *commandLine, int commandLineSize, const WCHAR **paramArray,
                       const WCHAR **valueArray, int size)
{
    static const WCHAR empty[1] = { 0 };
    size_t o = 0;
    size_t cap = commandLineSize > 0 ? (size_t)commandLineSize : 0;
    int i;
#define PUT(c) do { if (o + 1 >= cap) { goto bad; } commandLine[o++] = (WCHAR)(c); } while (0)
    for (i = 0; i < size; i++) {
        const WCHAR *p = paramArray[i];
        const WCHAR *v = valueArray[i] != NULL ? valueArray[i] : empty;
        if (p == NULL || *p == 0) {
            goto bad;
        }
        if (i > 0) {
            PUT(' ');
        }
        PUT('/');
        for (; *p != 0; p++) {
            if (*p == ':' || *p == '"' || *p == ' ' || *p == '/') {
                goto bad;
            }
            PUT(*p);
        }
        PUT(':');
        PUT('"');
        for (; *v != 0; v++) {
            if (*v == '"') {
                PUT('"');
            }
            PUT(*v);
        }
        PUT('"');
    }
#undef PUT
    if (cap > 0) {
        commandLine[o] = 0;
    }
    return TRUE;
bad:
    if (cap > 0) {
        commandLine[0] = 0;
    }
    return FALSE;
}

BOOL fnCommandLine2Array(const WCHAR *commandLine, WCHAR **paramArray, WCHAR **valueArray,
                         int size, int strLength, int *numberOfElements)
{
    const WCHAR *s = commandLine;
    int count = 0;
    *numberOfElements = 0;
    if (s == NULL || strLength < 1) {
        return FALSE;
    }
    while (*s == ' ') {
        s++;
    }
    while (*s != 0) {
        int n = 0;
        if (count >= size || *s++ != '/') {
            return FALSE;
        }
        while (*s != 0 && *s != ':' && *s != '"' && *s != ' ' && *s != '/') {
            if (n >= strLength - 1) {
                return FALSE;
            }
            paramArray[count][n++] = *s++;
        }
        paramArray[count][n] = 0;
        if (n == 0 || *s++ != ':' || *s++ != '"') {
            return FALSE;
        }
        n = 0;
        for (;;) {
            if (*s == 0) {
                return FALSE;
            }
            if (*s == '"') {
                if (s[1] != '"') {
                    break;
                }
                s++;
            }
            if (n >= strLength - 1) {
                return FALSE;
            }
            valueArray[count][n++] = *s++;
        }
        valueArray[count][n] = 0;
        s++;
        if (*s != 0 && *s != ' ') {
            return FALSE;
        }
        while (*s == ' ') {
            s++;
        }
        count++;
    }
    *numberOfElements = count;
    return TRUE;
}
