/* Stands in for the Windows calls of user32.dll that the programs here make:
 * - stat.exe asks for its desktop and window station (names and desktop heap, which it logs)
 *   and may make a desktop of its own: there is one desktop, "Default", in the window station
 *   "WinSta0", with the default heap of 5120 KB. A further desktop can be made, with its name and
 *   heap, for a program that stat.exe starts on it (--desktop-heap); no thread moves onto one.
 * - the Data Miner Recipe (AlreRen.DataMinerRecipe) sets the title of, shows and enables the host's windows, found by
 *   handle: there are no such windows, so every call fails.
 * - SendMessage and PostMessage (the recipe's, and the monitor wizard's (Monitor) WM_COMMAND that closes the
 *   host's analysis window) go to the window of that handle in this process through the callback that
 *   the host stand-in registers (StubRegisterWindowProc, StatisticaHost/WindowMessages.cs), as the
 *   window's own message handling would take them; without one they reach no window (0). */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

/* stat.exe */
#define UOI_NAME 2
#define UOI_HEAPSIZE 5
static char desktop, station;                 /* their handles are these addresses */

void *GetThreadDesktop(unsigned int thread) { return &desktop; }
void *GetProcessWindowStation(void) { return &station; }

/* a desktop that was made: its name (as the caller gave it, UTF-16 cut to bytes) and heap */
typedef struct Desktop { char name[256]; int32_t heap; struct Desktop *next; } Desktop;
static Desktop *made;

static Desktop *Made(void *obj)
{
    for (Desktop *d = made; d; d = d->next)
        if ((void *)d == obj) return d;
    return 0;
}

int GetUserObjectInformationW(void *obj, int index, void *info, unsigned int length, unsigned int *needed)
{
    Desktop *own = Made(obj);
    if (index == UOI_HEAPSIZE && (obj == &desktop || own)) {
        *needed = 4;
        if (length < 4 || info == 0) return 0;
        *(int32_t *)info = own ? own->heap : 5120;
        return 1;
    }
    if (index == UOI_NAME && (obj == &desktop || obj == &station || own)) {
        const char *name = own ? own->name : obj == &desktop ? "Default" : "WinSta0";
        *needed = (unsigned int)strlen(name) + 1;
        if (info == 0 || length < *needed) return 0;
        memcpy(info, name, *needed);
        return 1;
    }
    *needed = 0;
    return 0;
}

void *CreateDesktopExW(const uint16_t *name, const void *device, void *devmode, unsigned int flags, unsigned int access, void *sa, unsigned int heap, void *reserved)
{
    Desktop *d = calloc(1, sizeof *d);
    for (int i = 0; name && name[i] && i < 255; i++) d->name[i] = (char)name[i];
    d->heap = (int32_t)heap;
    d->next = made;
    made = d;
    return d;
}

int SetThreadDesktop(void *desktop) { return 0; }

int CloseDesktop(void *obj)
{
    for (Desktop **d = &made; *d; d = &(*d)->next)
        if ((void *)*d == obj) {
            Desktop *gone = *d;
            *d = gone->next;
            free(gone);
            return 1;
        }
    return 0;
}

/* Data Miner Recipe (AlreRen.DataMinerRecipe) */
int SetWindowTextW(void *hwnd, const void *text) { return 0; }
int SetWindowText(void *hwnd, const void *text) { return 0; }

/* posted: 0 for SendMessage (its result comes back), 1 for PostMessage (queued; true when it was) */
typedef int (*window_proc_t)(int hwnd, int msg, int wparam, int lparam, int posted);
static window_proc_t windowProc;

void StubRegisterWindowProc(window_proc_t proc) { windowProc = proc; }

int PostMessage(int hwnd, int msg, int wparam, int lparam) { return windowProc ? windowProc(hwnd, msg, wparam, lparam, 1) : 0; }
int PostMessageW(int hwnd, int msg, int wparam, int lparam) { return PostMessage(hwnd, msg, wparam, lparam); }
int SendMessage(int hwnd, int msg, int wparam, int lparam) { return windowProc ? windowProc(hwnd, msg, wparam, lparam, 0) : 0; }
int SendMessageW(int hwnd, int msg, int wparam, int lparam) { return SendMessage(hwnd, msg, wparam, lparam); }
int ShowWindow(void *hwnd, int cmd) { return 0; }
int EnableWindow(void *hwnd, int enable) { return 0; }
/* ... and its progress dialog keeps itself above the host's window: there is none to find. */
void *GetParent(void *hwnd) { return 0; }
int GetWindowRect(void *hwnd, void *rect) { return 0; }
void *GetWindow(void *hwnd, unsigned int cmd) { return 0; }
int IsWindowVisible(void *hwnd) { return 0; }
int SetWindowPos(void *hwnd, void *after, int x, int y, int cx, int cy, unsigned int flags) { return 0; }
void *GetForegroundWindow(void) { return 0; }
int SetForegroundWindow(void *hwnd) { return 0; }
void *GetActiveWindow(void) { return 0; }
void *GetFocus(void) { return 0; }


/* monitor deployment wizard (Monitor): the message by which the enterprise manager console is told to
   refresh; the same name gives the same number (0xC000-0xFFFF), and no window takes it. */
unsigned int RegisterWindowMessageW(const uint16_t *name)
{
    unsigned int h = 0;
    while (name && *name) h = h * 31 + *name++;
    return 0xC000 + h % 0x4000;
}
