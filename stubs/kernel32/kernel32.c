/*
 * Stand-in for the three kernel32 memory functions the print manager (006) imports, for Linux under Mono
 * (mapped by Torderel.PDFIntegration.PDFPrintmanager.dll.config); the PDF SDK (008) compiles it into its
 * libwinspool.so for its DevMode's DEVMODE block. The blocks it gets come from
 * Marshal.AllocHGlobal (malloc on Mono). GlobalLock returns a locked view of the block at an address below
 * 2 GiB, because the caller keeps the address as a 32-bit number (the DEVMODE address handed to the PDF
 * control); the view stays readable for the rest of the process. GlobalUnlock reports the block unlocked.
 * The view is mapped at the next free 64 KiB step below 2 GiB (a page on x86-64 and arm64 alike), since
 * MAP_32BIT exists on x86-64 only; a kernel that ignores MAP_FIXED_NOREPLACE maps elsewhere: the next step is tried.
 */
#define _GNU_SOURCE
#include <malloc.h>
#include <stdint.h>
#include <string.h>
#include <sys/mman.h>

#define STEP 0x10000u
#define LIMIT 0x80000000u

static uintptr_t next = 0x10000000u;

void *GlobalLock(void *hMem)
{
    size_t size = malloc_usable_size(hMem), length = (size + STEP) & ~(size_t)(STEP - 1);
    for (; next + length <= LIMIT; next += STEP)
    {
        void *view = mmap((void *)next, length, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
        if (view == MAP_FAILED)
            continue;
        if (view != (void *)next)
        {
            munmap(view, length);
            continue;
        }
        memcpy(view, hMem, size);
        next += length;
        return view;
    }
    return NULL;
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
