/* Stands in for the Windows console functions of kernel32.dll that the Python engine calls to send
 * Ctrl-C to its interpreter: there is no Windows console to attach to, so AttachConsole fails and the
 * engine stops the interpreter with Process.Kill instead. */
int AttachConsole(unsigned int process) { return 0; }
int FreeConsole(void) { return 1; }
int GenerateConsoleCtrlEvent(unsigned int event, unsigned int group) { return 0; }
int SetConsoleCtrlHandler(void *handler, int add) { return 0; }

/* The thread id that stat.exe asks for when it starts (for its desktop query). */
#include "mono_call.h"     /* first, as it sets _GNU_SOURCE */
#include <unistd.h>
#include <sys/syscall.h>
unsigned int GetCurrentThreadId(void) { return (unsigned int)syscall(SYS_gettid); }

/* CreateProcessW, by which SYRANIX starts itself again in window mode: the command line is split
 * as Windows splits it (CommandLineToArgvW's rules) and the program started from the given directory,
 * without waiting. Under Mono the program's own module is the runtime: started again, it gets this
 * process's arguments up to the program's assembly (the first one ending in .exe) before the command
 * line's, as `mono Program.exe` passes a program its arguments.
 * stat.exe re-spawns itself (--desktop-heap) with its output through pipes (STARTF_USESTDHANDLES):
 * the pipes are the runtime's own (System.IO.MonoIO, so that a FileStream reads the handle; a duplicate
 * is the same handle, counted), and such a process is started by the runtime's own process start
 * (Process.CreateProcess_internal), so that Process.GetProcessById finds it and gives its wait and exit
 * code. There are no suspended starts (ResumeThread answers as for one) and no job objects
 * (CreateJobObject fails, so the caller runs the child outside a job). */
#include <stdlib.h>
#include <strings.h>
#include <limits.h>

typedef struct { void *hProcess, *hThread; int32_t dwProcessId, dwThreadId; } PROCESS_INFORMATION;
typedef struct {
    uint32_t cb; void *reserved, *desktop, *title;
    uint32_t x, y, xSize, ySize, xChars, yChars, fill, flags;
    uint16_t show, cbReserved2; void *reserved2, *input, *output, *error;
} STARTUPINFOW;
#define STARTF_USESTDHANDLES 0x100

/* The pipe ends handed out, with how many handles each has: the runtime's DuplicateHandle takes no pipe,
 * so a duplicate is the same handle once more, and the end closes with its last handle. */
typedef struct Pipe { void *handle; int handles; struct Pipe *next; } Pipe;
static Pipe *pipes;

static void AddPipe(void *handle)
{
    Pipe *p = malloc(sizeof *p);
    p->handle = handle;
    p->handles = 1;
    p->next = pipes;
    pipes = p;
}

int CreatePipe(void **read, void **write, void *attributes, uint32_t size)
{
    int32_t error = 0;
    void *args[] = { read, write, &error };
    if (!Succeeded(Call(LoadedClass(NULL, "System.IO", "MonoIO"), "CreatePipe", 3, NULL, args))) return 0;
    AddPipe(*read);
    AddPipe(*write);
    return 1;
}

int DuplicateHandle(void *sourceProcess, void *source, void *targetProcess, void **target, uint32_t access, int inherit, uint32_t options)
{
    for (Pipe *p = pipes; p; p = p->next)
        if (p->handle == source) {
            p->handles++;
            *target = source;
            return 1;
        }
    return 0;
}

void *GetCurrentProcess(void) { return (void *)(intptr_t)-1; }

/* The runtime's console handles are its file descriptors. */
void *GetStdHandle(int32_t which) { return (void *)(intptr_t)(which == -10 ? 0 : which == -11 ? 1 : 2); }

void *CreateJobObjectW(void *attributes, const uint16_t *name) { return NULL; }

/* The processes started with their output through pipes: the runtime's process handle and the id. */
typedef struct Started { void *process; int32_t pid; struct Started *next; } Started;
static Started *started;

uint32_t GetProcessId(void *process)
{
    for (Started *p = started; p; p = p->next)
        if (p->process == process) return (uint32_t)p->pid;
    return 0;
}

/* The process runs from its start: it was suspended once. */
uint32_t ResumeThread(void *thread) { return 1; }

int CloseHandle(void *handle)
{
    for (Started **p = &started; *p; p = &(*p)->next)
        if ((*p)->process == handle || (void *)*p == handle) {
            if ((void *)*p == handle) return 1;             /* the thread */
            Started *gone = *p;
            *p = gone->next;
            void *args[] = { &handle };
            int ok = Succeeded(Call(LoadedClass("System", "Microsoft.Win32", "NativeMethods"), "CloseProcess", 1, NULL, args));
            free(gone);
            return ok;
        }
    for (Pipe **p = &pipes; *p; p = &(*p)->next)
        if ((*p)->handle == handle) {
            if (--(*p)->handles > 0) return 1;
            Pipe *gone = *p;
            *p = gone->next;
            free(gone);
            int32_t error = 0;
            void *args[] = { &handle, &error };
            return Succeeded(Call(LoadedClass(NULL, "System.IO", "MonoIO"), "Close", 2, NULL, args));
        }
    return 0;
}

/* Starts argv with the given standard handles by the runtime's own process start. */
static int StartWithHandles(char **argv, int argc, const char *dir, STARTUPINFOW *si, PROCESS_INFORMATION *information)
{
    void *(*domain_get)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
    void *(*string_new)(void *, const char *) = dlsym(RTLD_DEFAULT, "mono_string_new");
    void *(*object_new)(void *, void *) = dlsym(RTLD_DEFAULT, "mono_object_new");
    void *klass = LoadedClass("System", "System.Diagnostics", "ProcessStartInfo");
    if (!klass || !domain_get || !string_new || !object_new) return 0;
    /* the arguments in single quotes, as the runtime splits them (a shell's rules) */
    size_t length = 1;
    for (int i = 1; i < argc; i++) length += strlen(argv[i]) * 4 + 3;
    char *arguments = malloc(length), *p = arguments;
    for (int i = 1; i < argc; i++) {
        if (i > 1) *p++ = ' ';
        *p++ = '\'';
        for (const char *a = argv[i]; *a; a++)
            if (*a == '\'') { memcpy(p, "'\\''", 4); p += 4; } else *p++ = *a;
        *p++ = '\'';
    }
    *p = 0;
    void *domain = domain_get(), *info = object_new(domain, klass);
    void *init[] = { string_new(domain, argv[0]), string_new(domain, arguments) };
    free(arguments);
    Call(klass, ".ctor", 2, info, init);
    if (dir && *dir) {
        void *directory[] = { string_new(domain, dir) };
        Call(klass, "set_WorkingDirectory", 1, info, directory);
    }
    struct { void *process; int32_t pid; void *env, *user, *domain, *password; uint8_t profile; } process = { 0 };
    void *args[] = { info, &si->input, &si->output, &si->error, &process };
    if (!Succeeded(Call(LoadedClass("System", "System.Diagnostics", "Process"), "CreateProcess_internal", 5, NULL, args))) return 0;
    Started *s = malloc(sizeof *s);
    s->process = process.process;
    s->pid = process.pid;
    s->next = started;
    started = s;
    information->hProcess = process.process;
    information->hThread = s;
    information->dwProcessId = process.pid;
    information->dwThreadId = process.pid;
    return 1;
}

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
    STARTUPINFOW *si = startupInfo;
    int handles = si && (si->flags & STARTF_USESTDHANDLES);
    char **given = calloc(strlen(line ? line : "") + 2, sizeof(char *));
    int count = SplitCommandLine(line, given, 0), first = 0;
    ssize_t n = readlink("/proc/self/exe", self, sizeof self - 1);
    self[n > 0 ? n : 0] = 0;
    /* without an application name the program is the command line's first argument */
    if (handles && !app && count > 0) { app = given[0]; first = 1; }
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
        if (handles && argc > 0) argv[0] = self;
    }
    /* the command line's arguments (after this process's own, less the program when it was taken from them) */
    for (int i = argc > 0 ? first : 0; i < count; i++) argv[argc++] = given[i];
    if (argc == 0) argv[argc++] = app;
    argv[argc] = NULL;
    if (handles) return argv[0] && StartWithHandles(argv, argc, dir, si, information);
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
