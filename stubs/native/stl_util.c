/* Stands in for the host's stl_util.dll: the stand-in host runs as a program, never as a DLL.
   GetApplicationForDotNet hands out (AddRef'ed, as a VT_UNKNOWN VARIANT) the application object that the
   stand-in host registered with StubSetApplicationForDotNet; before that it leaves the VARIANT as it is.
   SetExternalCancelProc keeps the callback by which a long run asks whether to stop (null clears it);
   the stand-in host runs nothing long that would ask it. */
#include "com.h"

int _IsRunningAsDLL(void) { return 0; }

static IUnknown* application = 0;

/* vtbl[1] is IUnknown::AddRef, vtbl[2] Release */
void StubSetApplicationForDotNet(IUnknown* app)
{
    if (app) app->vtbl[1](app);
    if (application) application->vtbl[2](application);
    application = app;
}

void GetApplicationForDotNet(VARIANT* app)
{
    if (!app || !application) return;
    application->vtbl[1](application);
    app->vt = VT_UNKNOWN;
    app->value = application;
}

typedef int (*cancel_proc_t)(void);
static cancel_proc_t cancelProc = 0;

void SetExternalCancelProc(cancel_proc_t proc) { cancelProc = proc; }
