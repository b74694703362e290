/* Stands in for the Windows console functions of kernel32.dll that the Python engine calls to send
 * Ctrl-C to its interpreter: there is no Windows console to attach to, so AttachConsole fails and the
 * engine stops the interpreter with Process.Kill instead. */
int AttachConsole(unsigned int process) { return 0; }
int FreeConsole(void) { return 1; }
int GenerateConsoleCtrlEvent(unsigned int event, unsigned int group) { return 0; }
int SetConsoleCtrlHandler(void *handler, int add) { return 0; }

/* The process functions that stat.exe (002) calls when it starts and when it fails: its thread's id
 * (for the desktop query), and switching off Windows' error dialogs, of which there are none here. */
#include <unistd.h>
#include <sys/syscall.h>
unsigned int GetCurrentThreadId(void) { return (unsigned int)syscall(SYS_gettid); }
unsigned int SetErrorMode(unsigned int mode) { return 0; }
void *SetUnhandledExceptionFilter(void *filter) { return 0; }
