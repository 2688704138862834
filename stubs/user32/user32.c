/* Stand-in for user32.dll, the Windows window manager, which Mono lacks here.
 * It answers the calls of the UI controls (002) for this process only:
 * the foreground window is one of this process's windows, a window's longs and
 * rectangle are those that SetWindowLong and MoveWindow gave it. */

#include <stdlib.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef struct { int left, top, right, bottom; } RECT;

typedef struct Window {
    void *hWnd;
    int longs[32];
    int hasRect;
    RECT rect;
    struct Window *next;
} Window;

static Window *windows;

/* The window of this process that stands for the foreground one. */
static char foregroundWindow;

static Window *FindWindow(void *hWnd)
{
    Window *w;
    for (w = windows; w != NULL; w = w->next)
        if (w->hWnd == hWnd)
            return w;
    w = calloc(1, sizeof(Window));
    w->hWnd = hWnd;
    w->next = windows;
    windows = w;
    return w;
}

void *GetForegroundWindow(void)
{
    return &foregroundWindow;
}

unsigned int GetWindowThreadProcessId(void *hWnd, unsigned int *lpdwProcessId)
{
    if (lpdwProcessId != NULL)
        *lpdwProcessId = getpid();
    return syscall(SYS_gettid);
}

/* index is a negative GWL_ value (GWL_STYLE is -16). */
int GetWindowLong(void *hWnd, int index)
{
    return FindWindow(hWnd)->longs[-index];
}

int SetWindowLong(void *hWnd, int index, int value)
{
    Window *w = FindWindow(hWnd);
    int old = w->longs[-index];
    w->longs[-index] = value;
    return old;
}

int GetWindowRect(void *hWnd, RECT *lpRect)
{
    Window *w = FindWindow(hWnd);
    if (!w->hasRect)
        return 0;
    *lpRect = w->rect;
    return 1;
}

int MoveWindow(void *hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint)
{
    Window *w = FindWindow(hWnd);
    w->rect.left = X;
    w->rect.top = Y;
    w->rect.right = X + nWidth;
    w->rect.bottom = Y + nHeight;
    w->hasRect = 1;
    return 1;
}
