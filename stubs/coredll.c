/* Stand-in for coredll.dll, the phone's kernel and shell: each function reports what it was asked and succeeds. */
#include <stdio.h>

int KernelIoControl(int code, void *inBuf, int inSize, void *outBuf, int outSize, int *bytesReturned)
{
    printf("KernelIoControl: control code 0x%08X\n", (unsigned int)code);
    fflush(stdout);
    return 1;
}

int SHCreateShortcut(const char *shortcut, const char *target)
{
    printf("SHCreateShortcut: %s -> %s\n", shortcut, target);
    fflush(stdout);
    return 1;
}
