/* Stands in for the host's script library stl_scpt.dll: SetScriptArgument keeps the argument (a VARIANT:
   a string, or an array of strings, which the runtime passes as an object) for the macro that the host
   runs next; an empty VARIANT clears it. The host stand-in's macro run reads it with StubScriptArgument
   and answers the macro's GetScriptArgument with it. */
#include "com.h"

static VARIANT argument;

void SetScriptArgument(VARIANT arg)
{
    VariantClear(&argument);
    if (arg.vt == VT_BSTR && arg.value) {
        argument.vt = VT_BSTR;
        argument.value = BstrAlloc(arg.value, ((uint32_t *)arg.value)[-1]);
    } else if ((arg.vt == VT_DISPATCH || arg.vt == VT_UNKNOWN) && arg.value) {
        ((IUnknown *)arg.value)->vtbl[1](arg.value);
        argument = arg;
    }
}

/* The kept argument (VT_EMPTY when there is none); it stays this library's. */
VARIANT *StubScriptArgument(void) { return &argument; }
