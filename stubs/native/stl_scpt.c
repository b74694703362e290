/* Stands in for the host's script library stl_scpt.dll: SetScriptArgument keeps the argument (a VARIANT:
   a string, or an array of strings, which the runtime passes as an object) for the macro that the host
   runs next; an empty VARIANT clears it. The host stand-in's macro run reads it with StubScriptArgument
   and answers the macro's GetScriptArgument with it. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint32_t (**vtbl)(void *); } IUnknown;
typedef struct { uint16_t vt, r1, r2, r3; void *value; void *extra; } VARIANT;
#define VT_BSTR 8
#define VT_DISPATCH 9
#define VT_UNKNOWN 13

static VARIANT argument;

/* vtbl[1] is IUnknown::AddRef, vtbl[2] Release; a BSTR's byte length stands before its text */
static void Clear(void)
{
    if (argument.vt == VT_BSTR && argument.value) free((char *)argument.value - 4);
    if ((argument.vt == VT_DISPATCH || argument.vt == VT_UNKNOWN) && argument.value)
        ((IUnknown *)argument.value)->vtbl[2](argument.value);
    memset(&argument, 0, sizeof argument);
}

void SetScriptArgument(VARIANT arg)
{
    Clear();
    if (arg.vt == VT_BSTR && arg.value) {
        uint32_t bytes = ((uint32_t *)arg.value)[-1];
        char *copy = malloc(4 + bytes + 2);
        memcpy(copy, (char *)arg.value - 4, 4 + bytes + 2);
        argument.vt = VT_BSTR;
        argument.value = copy + 4;
    } else if ((arg.vt == VT_DISPATCH || arg.vt == VT_UNKNOWN) && arg.value) {
        ((IUnknown *)arg.value)->vtbl[1](arg.value);
        argument = arg;
    }
}

/* The kept argument (VT_EMPTY when there is none); it stays this library's. */
VARIANT *StubScriptArgument(void) { return &argument; }
