/* COM's IUnknown, VARIANT and BSTR as Mono lays them out off Windows, for the native stand-ins that take
 * or hand out COM values. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint32_t (**vtbl)(void *); } IUnknown;    /* vtbl[1] is IUnknown::AddRef, vtbl[2] Release */
typedef struct { uint16_t vt, r1, r2, r3; void *value; void *extra; } VARIANT;
#define VT_BSTR 8
#define VT_DISPATCH 9
#define VT_UNKNOWN 13

/* A BSTR's byte length stands before its text, and the runtime frees it from there (malloc's free).
 * A new BSTR of `bytes` bytes, copied from text (or NULL: left to fill in), with its terminating 0. */
static inline uint16_t *BstrAlloc(const void *text, uint32_t bytes)
{
    uint32_t *bstr = malloc(sizeof(uint32_t) + bytes + 2);
    if (!bstr) return NULL;
    bstr[0] = bytes;
    if (text) memcpy(bstr + 1, text, bytes);
    memset((char *)(bstr + 1) + bytes, 0, 2);
    return (uint16_t *)(bstr + 1);
}

static inline void BstrFree(void *bstr)
{
    if (bstr) free((char *)bstr - sizeof(uint32_t));
}

/* Frees the VARIANT's text or releases its object, and leaves it empty (VT_EMPTY). */
static inline void VariantClear(VARIANT *v)
{
    if (v->vt == VT_BSTR) BstrFree(v->value);
    if ((v->vt == VT_DISPATCH || v->vt == VT_UNKNOWN) && v->value)
        ((IUnknown *)v->value)->vtbl[2](v->value);
    memset(v, 0, sizeof *v);
}
