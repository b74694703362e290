/* Stands in for Windows' COM library (ole32.dll) under Mono on Linux:
 * - CoCreateInstance and CoGetClassObject hand the class ID to the factory that the host stand-in
 *   registers (StubRegisterClassFactory), which answers with one of its own objects (for
 *   CoGetClassObject, the class object it registers, such as the library factory); Mono calls
 *   CoCreateInstance for `new` of a ComImport class and for Type.GetTypeFromCLSID's types.
 * - Before any factory is registered, the first such call loads the class's server as COM would: the
 *   host stand-in's assembly StatisticaHost.dll beside this library, whose
 *   StatisticaHost.ComClasses.RegisterServer() registers its classes (run through the Mono runtime
 *   that this library is loaded into).
 * - CreateObjrefMoniker and CreateBindCtx give a moniker whose display name is "objref:" and the
 *   object's address; nothing binds to it.
 * Built with the soname ole32.dll, so that once it is loaded (by the host stand-in's or the program's
 * DllImport("ole32.dll") from beside them) every later DllImport("ole32.dll"), Mono's own included,
 * finds it. */
#include "mono_call.h"
#include <stdlib.h>

typedef int32_t HRESULT;
#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_POINTER ((HRESULT)0x80004003)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

typedef HRESULT (*factory_t)(const void *clsid, void **ppv);
static factory_t factory;

void StubRegisterClassFactory(factory_t f) { factory = f; }

/* Loads StatisticaHost.dll from this library's folder and runs ComClasses.RegisterServer(). */
static void LoadServer(void)
{
    Call(ClassBeside("StatisticaHost.dll", "StatisticaHost", "ComClasses"), "RegisterServer", 0, NULL, NULL);
}

HRESULT CoCreateInstance(const void *clsid, void *outer, uint32_t ctx, const void *iid, void **ppv)
{
    if (!ppv) return E_POINTER;
    *ppv = NULL;
    if (!factory) LoadServer();
    if (!factory) return REGDB_E_CLASSNOTREG;
    return factory(clsid, ppv);
}

/* Mono does not apply PreserveSig = false to a P/Invoke: stat.exe's CoGetClassObject (declared to return
 * the class object, PreserveSig = false) arrives here without the out argument and takes the return
 * value as the interface pointer; a class that is not registered gives null. */
void *CoGetClassObject(const void *clsid, uint32_t ctx, void *server, const void *iid)
{
    void *object = NULL;
    CoCreateInstance(clsid, NULL, ctx, iid, &object);
    return object;
}

/* A minimal COM object: answers every interface with itself. */
typedef struct Obj { void **vtbl; int32_t refs; uint16_t *name; } Obj;

static HRESULT QueryInterface(Obj *o, const void *iid, void **ppv) { *ppv = o; o->refs++; return S_OK; }
static uint32_t AddRef(Obj *o) { return ++o->refs; }
static uint32_t Release(Obj *o)
{
    if (--o->refs > 0) return o->refs;
    free(o->name);
    free(o);
    return 0;
}
static HRESULT NotImpl(void) { return E_NOTIMPL; }

/* IMoniker::GetDisplayName (slot 20: IUnknown 3, IPersist 1, IPersistStream 4, then IMoniker's 12 before it) */
static HRESULT GetDisplayName(Obj *o, void *pbc, void *left, uint16_t **name)
{
    size_t n = 0;
    while (o->name[n]) n++;
    *name = malloc((n + 1) * sizeof(uint16_t));
    memcpy(*name, o->name, (n + 1) * sizeof(uint16_t));
    return S_OK;
}

static void *moniker_vtbl[23];
static void *bindctx_vtbl[13];

static Obj *NewObj(void **vtbl, size_t slots)
{
    if (!vtbl[0]) {
        for (size_t i = 3; i < slots; i++) vtbl[i] = (void *)NotImpl;
        vtbl[0] = (void *)QueryInterface; vtbl[1] = (void *)AddRef; vtbl[2] = (void *)Release;
    }
    Obj *o = calloc(1, sizeof(Obj));
    o->vtbl = vtbl;
    o->refs = 1;
    return o;
}

HRESULT CreateObjrefMoniker(void *punk, void **ppmk)
{
    char text[64];
    if (!ppmk) return E_POINTER;
    Obj *o = NewObj(moniker_vtbl, 23);
    moniker_vtbl[20] = (void *)GetDisplayName;
    int n = snprintf(text, sizeof text, "objref:%llx:", (unsigned long long)(uintptr_t)punk);
    o->name = calloc(n + 1, sizeof(uint16_t));
    for (int i = 0; i < n; i++) o->name[i] = (uint16_t)text[i];
    *ppmk = o;
    return S_OK;
}

HRESULT CreateBindCtx(uint32_t reserved, void **ppbc)
{
    if (!ppbc) return E_POINTER;
    *ppbc = NewObj(bindctx_vtbl, 13);
    return S_OK;
}
