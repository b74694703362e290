/* Stands in for the host's TableHelpers.dll under Mono on Linux: StaGetTmpName gives the name of a new
   temporary file with the extension asked for ("csv" or ".csv"), in $TMPDIR or else /tmp, left there empty
   when bCreate is set; returned as a BSTR as Mono lays it out off Windows (the byte length before the
   UTF-16 characters, allocated with malloc, which Mono frees). */
#include "com.h"
#include <stdio.h>
#include <unistd.h>

uint16_t *StaGetTmpName(const uint16_t *extension, int bCreate)
{
    char ext[64], path[4096];
    const char *dir = getenv("TMPDIR");
    size_t i, n = 0;
    if (extension && extension[0] == '.') extension++;
    for (i = 0; extension && extension[i] && n < sizeof ext - 1; i++) ext[n++] = (char)extension[i];
    ext[n] = 0;
    snprintf(path, sizeof path, "%s/sta_XXXXXX%s%s", dir && *dir ? dir : "/tmp", n ? "." : "", ext);
    int fd = mkstemps(path, n ? (int)n + 1 : 0);
    if (fd < 0) return NULL;
    close(fd);
    if (!bCreate) unlink(path);
    n = strlen(path);
    uint16_t *chars = BstrAlloc(NULL, (uint32_t)(2 * n));
    if (!chars) return NULL;
    for (i = 0; i < n; i++) chars[i] = (unsigned char)path[i];
    return chars;
}
