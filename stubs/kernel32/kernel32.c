/*
 * Stand-in for the three kernel32 memory functions the print manager (006) imports, for Linux under Mono
 * (mapped by Torderel.PDFIntegration.PDFPrintmanager.dll.config). The blocks it gets come from
 * Marshal.AllocHGlobal (malloc on Mono). GlobalLock returns a locked view of the block at an address below
 * 2 GiB, because the caller keeps the address as a 32-bit number (the DEVMODE address handed to the PDF
 * control); the view stays readable for the rest of the process. GlobalUnlock reports the block unlocked.
 */
#define _GNU_SOURCE
#include <malloc.h>
#include <string.h>
#include <sys/mman.h>

void *GlobalLock(void *hMem)
{
    size_t size = malloc_usable_size(hMem);
    void *view = mmap(NULL, size ? size : 1, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
    if (view == MAP_FAILED)
        return NULL;
    memcpy(view, hMem, size);
    return view;
}

int GlobalUnlock(void *hMem)
{
    return 0;
}

void *GlobalFree(void *hMem)
{
    free(hMem);
    return NULL;
}
