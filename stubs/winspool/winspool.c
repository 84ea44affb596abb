/*
 * Stand-in for the Windows functions the PDF SDK (008, Business/Helper/NativeMethods.cs) reaches at run time,
 * for Linux under Mono (mapped by Torderel.PDFToolsSDK.PDFDocument.dll.config): kernel32's LoadLibraryW and
 * GetProcAddress, and winspool's GetDefaultPrinterW. LoadLibraryW finds "winspool.drv" (this library, which
 * holds GetDefaultPrinterW); other libraries, such as the SybeNo printer driver's DLLs, are not on this machine
 * and give NULL, as on a Windows machine without them. GetDefaultPrinterW answers CUPS's default printer
 * (cupsGetDefault from libcups, loaded when first asked), the printer System.Drawing.Printing reports as default.
 * Strings are UTF-16, as the caller marshals them (CharSet.Unicode, LPWStr). Mono looks LoadLibrary up under its
 * plain name, so that name is exported as well.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>
#include <strings.h>

typedef uint16_t WCHAR;

void *LoadLibraryW(const WCHAR *name)
{
    char ascii[64];
    size_t i = 0;
    Dl_info self;
    for (; name && name[i] && i < sizeof ascii - 1; i++)
        ascii[i] = name[i] < 128 ? (char)name[i] : '?';
    ascii[i] = 0;
    if (strcasecmp(ascii, "winspool.drv") != 0 && strcasecmp(ascii, "winspool") != 0)
        return NULL;
    if (!dladdr((void *)LoadLibraryW, &self))
        return NULL;
    return dlopen(self.dli_fname, RTLD_NOW);
}

void *LoadLibrary(const WCHAR *name) __attribute__((alias("LoadLibraryW")));

void *GetProcAddress(void *module, const char *procName)
{
    return module ? dlsym(module, procName) : NULL;
}

/* Copies CUPS's default printer into buffer (capacity *size characters with the terminating zero). Without a
   default printer: 0. When the buffer is too small: 0 and *size set to the characters needed. */
int GetDefaultPrinterW(WCHAR *buffer, int *size)
{
    static const char *(*cupsGetDefault)(void);
    const char *name;
    int length, i;
    if (!cupsGetDefault)
    {
        void *cups = dlopen("libcups.so.2", RTLD_NOW);
        if (!cups || !(cupsGetDefault = (const char *(*)(void))dlsym(cups, "cupsGetDefault")))
            return 0;
    }
    name = cupsGetDefault();
    if (!name || !size)
        return 0;
    length = (int)strlen(name);
    if (!buffer || *size < length + 1)
    {
        *size = length + 1;
        return 0;
    }
    for (i = 0; i <= length; i++)
        buffer[i] = (unsigned char)name[i];
    *size = length + 1;
    return 1;
}
