/* Stand-in for Windows' user32 (the host desktop), built as libuser32.so so that VWinMsg's
   DllImports resolve under Mono. It answers as a desktop on which none of the asked-for
   windows exists: no foreground window, and no window to show. */
#include <stdint.h>

typedef void *HWND;

HWND GetForegroundWindow(void) { return 0; }

int32_t ShowWindow(HWND hWnd, int32_t nCmdShow) { return 0; }

int32_t ShowWindowAsync(HWND hWnd, int32_t nCmdShow) { return 0; }
