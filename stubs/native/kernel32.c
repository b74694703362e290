/* Stands in for the Windows console functions of kernel32.dll that the Python engine calls to send
 * Ctrl-C to its interpreter: there is no Windows console to attach to, so AttachConsole fails and the
 * engine stops the interpreter with Process.Kill instead. */
int AttachConsole(unsigned int process) { return 0; }
int FreeConsole(void) { return 1; }
int GenerateConsoleCtrlEvent(unsigned int event, unsigned int group) { return 0; }
int SetConsoleCtrlHandler(void *handler, int add) { return 0; }

/* The thread id that stat.exe (002) asks for when it starts (for its desktop query). */
#include <unistd.h>
#include <sys/syscall.h>
unsigned int GetCurrentThreadId(void) { return (unsigned int)syscall(SYS_gettid); }
