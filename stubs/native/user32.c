/* Stands in for the window station and desktop functions of user32.dll that stat.exe (002) calls to
 * log its desktop heap and names: there are no Windows desktops here, so the queries fail (a heap of
 * 0 and empty names) and no desktop can be made. */
#include <stddef.h>
void *GetThreadDesktop(unsigned int thread) { return NULL; }
void *GetProcessWindowStation(void) { return NULL; }
int GetUserObjectInformationW(void *obj, int index, void *info, unsigned int length, unsigned int *needed)
{
    if (needed) *needed = 0;
    return 0;
}
void *CreateDesktopExW(const void *name, const void *device, void *devmode, unsigned int flags, unsigned int access, void *sa, unsigned int heap, void *reserved) { return NULL; }
int SetThreadDesktop(void *desktop) { return 0; }
int CloseDesktop(void *desktop) { return 1; }
