/* Stand-in for Windows' kernel32 (the host), built as libkernel32.so so that VWinMsg's
   DllImports resolve under Mono. It answers as a machine on which no named file mapping
   exists. Mono reads the last error from errno, which is set to the Windows error code. */
#include <errno.h>
#include <stdint.h>
#include <stddef.h>

void *OpenFileMapping(uint32_t dwDesiredAccess, int32_t bInheritHandle, const char *lpName)
{
    errno = 2; /* ERROR_FILE_NOT_FOUND */
    return NULL;
}

void *MapViewOfFile(void *hFileMappingObject, uint32_t dwDesiredAccess, uint32_t dwFileOffsetHigh,
                    uint32_t dwFileOffsetLow, size_t dwNumberOfBytesToMap)
{
    errno = 6; /* ERROR_INVALID_HANDLE */
    return NULL;
}
