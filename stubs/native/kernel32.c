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

/* CreateProcessW, by which SYRANIX (009) starts itself again in window mode: the command line is split
 * as Windows splits it (CommandLineToArgvW's rules) and the program started from the given directory,
 * without waiting. Under Mono the program's own module is the runtime: started again, it gets this
 * process's arguments up to the program's assembly (the first one ending in .exe) before the command
 * line's, as `mono Program.exe` passes a program its arguments. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdio.h>
#include <limits.h>

typedef struct { void *hProcess, *hThread; int32_t dwProcessId, dwThreadId; } PROCESS_INFORMATION;

static char *Utf8(const uint16_t *w)
{
    size_t n = 0;
    if (!w) return NULL;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

/* Appends the arguments of a Windows command line to argv (backslashes count only before a quote). */
static int SplitCommandLine(const char *s, char **argv, int argc)
{
    while (s && *s) {
        while (*s == ' ' || *s == '\t') s++;
        if (!*s) break;
        char *arg = malloc(strlen(s) + 1), *p = arg;
        int quoted = 0;
        while (*s && (quoted || (*s != ' ' && *s != '\t'))) {
            size_t slashes = 0;
            while (*s == '\\') { slashes++; s++; }
            if (*s == '"') {
                for (size_t i = 0; i < slashes / 2; i++) *p++ = '\\';
                if (slashes % 2) *p++ = '"';
                else quoted = !quoted;
                s++;
            } else {
                for (size_t i = 0; i < slashes; i++) *p++ = '\\';
                if (*s && (quoted || (*s != ' ' && *s != '\t'))) *p++ = *s++;
            }
        }
        *p = 0;
        argv[argc++] = arg;
    }
    return argc;
}

int CreateProcessW(const uint16_t *application, const uint16_t *commandLine, void *processAttributes, void *threadAttributes,
                   int inheritHandles, uint32_t creationFlags, void *environment, const uint16_t *currentDirectory,
                   void *startupInfo, PROCESS_INFORMATION *information)
{
    char *app = Utf8(application), *line = Utf8(commandLine), *dir = Utf8(currentDirectory);
    char self[PATH_MAX], target[PATH_MAX], own[65536];
    char **argv = calloc(strlen(line ? line : "") + 1024, sizeof(char *));
    int argc = 0;
    ssize_t n = readlink("/proc/self/exe", self, sizeof self - 1);
    self[n > 0 ? n : 0] = 0;
    if (app && realpath(app, target) && strcmp(target, self) == 0) {
        FILE *f = fopen("/proc/self/cmdline", "r");
        size_t len = f ? fread(own, 1, sizeof own - 1, f) : 0;
        if (f) fclose(f);
        own[len] = 0;
        for (char *a = own; a < own + len && argc < 1000; a += strlen(a) + 1) {
            argv[argc++] = a;
            size_t l = strlen(a);
            if (argc > 1 && l > 4 && strcasecmp(a + l - 4, ".exe") == 0) break;
        }
    }
    argc = SplitCommandLine(line, argv, argc);
    if (argc == 0) argv[argc++] = app;
    argv[argc] = NULL;
    pid_t pid = fork();
    if (pid == 0) {
        if (dir && *dir && chdir(dir) != 0) _exit(127);
        execv(app ? app : argv[0], argv);
        _exit(127);
    }
    if (pid < 0) return 0;
    information->hProcess = (void *)(intptr_t)pid;
    information->hThread = (void *)(intptr_t)pid;
    information->dwProcessId = pid;
    information->dwThreadId = pid;
    return 1;
}
