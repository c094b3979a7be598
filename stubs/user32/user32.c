/* Stand-in for Windows' user32.dll under Mono: the user32 functions that
 * src/DrataTec/Constants/Native.cs declares, each doing nothing and returning
 * what Windows returns when there is nothing to do (0, FALSE, no window, an
 * empty text). No window manager is rebuilt: this library knows no window, so
 * every handle is unknown to it. Built with gcc into libuser32.so beside each
 * output; DrataTec.dll.config maps user32.dll to it. */
#include <stdint.h>

typedef void *HANDLE;
typedef int32_t BOOL;
typedef uint16_t WCHAR;

static void EmptyText(WCHAR *text, int32_t max)
{
    if (text && max > 0)
        text[0] = 0;
}

HANDLE GetForegroundWindow(void) { return 0; }
int32_t GetWindowThreadProcessId(int32_t hWnd, int32_t *processId) { return 0; }
HANDLE GetParent(HANDLE hWnd) { return 0; }
/* No window to visit: the enumeration ends at once, as a finished one does. */
BOOL EnumWindows(BOOL (*enumFunc)(HANDLE, int32_t), int32_t lParam) { return 1; }
/* CharSet.Unicode: Mono asks for the W name first, as Windows exports it; texts are UTF-16. */
int32_t GetClassNameW(HANDLE hWnd, WCHAR *className, int32_t max) { EmptyText(className, max); return 0; }
BOOL SetWindowTextW(int32_t hWnd, const WCHAR *text) { return 0; }
int32_t GetWindowTextW(HANDLE hWnd, WCHAR *text, int32_t max) { EmptyText(text, max); return 0; }
BOOL GetWindowRect(HANDLE hWnd, void *rect) { return 0; }
BOOL IsWindowVisible(HANDLE hWnd) { return 0; }
BOOL IsWindow(HANDLE hWnd) { return 0; }
BOOL GetWindowPlacement(HANDLE hWnd, void *placement) { return 0; }
BOOL ShowWindow(HANDLE hWnd, int32_t cmdShow) { return 0; }
BOOL SetForegroundWindow(HANDLE hWnd) { return 0; }
BOOL PostMessageA(HANDLE hWnd, int32_t msg, int32_t wParam, int32_t lParam) { return 0; }
/* CharSet.Auto: outside Windows Mono asks for the plain name first. */
HANDLE SendMessage(HANDLE hWnd, int32_t msg, HANDLE wParam, HANDLE lParam) { return 0; }
int32_t GetSystemMetrics(int32_t index) { return 0; }
HANDLE GetDC(HANDLE hWnd) { return 0; }
HANDLE GetWindowDC(HANDLE hWnd) { return 0; }
int32_t ReleaseDC(HANDLE hWnd, HANDLE hDC) { return 0; }
BOOL UpdateLayeredWindow(HANDLE hWnd, HANDLE hdcDst, void *pptDst, void *psize, HANDLE hdcSrc,
                         void *pptSrc, int32_t crKey, void *pblend, int32_t flags) { return 0; }
uint32_t GetWindowLong(HANDLE hWnd, int32_t index) { return 0; }
int32_t SetWindowLong(HANDLE hWnd, int32_t index, int32_t newLong) { return 0; }
int32_t SetParent(int32_t hWndChild, int32_t hWndNewParent) { return 0; }
BOOL SetWindowPos(HANDLE hWnd, int32_t hWndInsertAfter, int32_t x, int32_t y, int32_t cx, int32_t cy,
                  uint32_t flags) { return 0; }
HANDLE FindWindowW(const WCHAR *className, const WCHAR *windowName) { return 0; }
BOOL GetPointerInfo(int32_t pointerId, void *pointerInfo) { return 0; }
