/* Stands in for the host's sta_dmr.dll, the Data Miner Recipe's helpers in the host:
 * - GetInitKeywordVariant / PutInitKeywordVariant: the host's stored options. The stand-in stores
 *   none, so reading fails (the recipe keeps its defaults) and writing is refused.
 * - TableVariantToArray: turns a variable list given as text ("1 3-5") into variable numbers, as the
 *   host's variable lists read. The stand-in reads numbers and ranges only, not variable names.
 * - SelectDataSourceDlg: the host's Open Data File dialog. The host stand-in's assembly StatisticaHost.dll
 *   beside this library shows it (StatisticaHost.DataSourceDialog.Select, run through the Mono runtime
 *   that this library is loaded into, as stubs/native/ole32.c loads it) and puts the opened spreadsheet
 *   into the VARIANT; false on Cancel.
 * - PARSE_TEXT_TO_SPECFORMAT: the host's formula parser, which turns a transformation formula between
 *   the US and the international form; the stand-in accepts the text as given (true, text unchanged).
 * - GetResourceStringFromDll: a text of the host's resource libraries by id. The recipe's own resources
 *   hold none of the ids it asks for (stl_ctrl's 4319, the header format), so the answer is the empty
 *   string (false). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {            /* VARIANT as Mono passes it (VT_BSTR: UTF-16 text) */
    uint16_t vt, r1, r2, r3;
    void *value;
    void *extra;
} VARIANT;

#define VT_BSTR 8

int GetInitKeywordVariant(VARIANT *flag, VARIANT *node, VARIANT *key, VARIANT *def, VARIANT *value) { return 0; }

int PutInitKeywordVariant(VARIANT *flag, VARIANT *node, VARIANT *key, VARIANT *def, VARIANT *value) { return 0; }

static int digit(uint16_t c) { return c >= '0' && c <= '9'; }

int TableVariantToArray(VARIANT *spreadsheet, VARIANT vars, int *list, int *count)
{
    int n = 0;
    count[0] = 0;
    if (vars.vt != VT_BSTR)
        return 0;
    const uint16_t *s = (const uint16_t *)vars.value;
    if (s == 0)
        return 1;
    while (*s) {
        if (*s == ' ' || *s == ',' || *s == '\t') { s++; continue; }
        if (!digit(*s))
            return 0;                       /* a name: the stand-in reads no names */
        int from = 0, to;
        while (digit(*s)) from = from * 10 + (*s++ - '0');
        to = from;
        if (*s == '-') {
            s++;
            if (!digit(*s)) return 0;
            to = 0;
            while (digit(*s)) to = to * 10 + (*s++ - '0');
        }
        for (int v = from; v <= to; v++)
            list[n++] = v;
    }
    count[0] = n;
    return 1;
}

int SelectDataSourceDlg(VARIANT *spreadsheet, int bringToFront)
{
    void *(*domain_get)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
    void *(*assembly_open)(void *, const char *) = dlsym(RTLD_DEFAULT, "mono_domain_assembly_open");
    void *(*assembly_image)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*runtime_invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    void *(*object_unbox)(void *) = dlsym(RTLD_DEFAULT, "mono_object_unbox");
    Dl_info self;
    char path[4096];
    if (!domain_get || !assembly_open || !assembly_image || !class_from_name || !method_from_name || !runtime_invoke
        || !object_unbox || !dladdr((void *)SelectDataSourceDlg, &self) || !self.dli_fname)
        return 0;
    const char *slash = strrchr(self.dli_fname, '/');
    int dir = slash ? (int)(slash - self.dli_fname + 1) : 0;
    snprintf(path, sizeof path, "%.*sStatisticaHost.dll", dir, self.dli_fname);
    void *assembly = assembly_open(domain_get(), path);
    void *klass = assembly ? class_from_name(assembly_image(assembly), "StatisticaHost", "DataSourceDialog") : NULL;
    void *method = klass ? method_from_name(klass, "Select", 2) : NULL;
    if (!method) return 0;
    uint8_t front = bringToFront != 0;
    void *args[2] = { &spreadsheet, &front }, *exc = NULL;
    void *result = runtime_invoke(method, NULL, args, &exc);
    return !exc && result && *(uint8_t *)object_unbox(result);
}

int PARSE_TEXT_TO_SPECFORMAT(VARIANT *text, int flag) { return 1; }

/* A BSTR's byte length stands before its text (the runtime frees it from there). */
int GetResourceStringFromDll(VARIANT *dll, int id, VARIANT *text)
{
    uint32_t *empty = calloc(1, 4 + 2);
    if (text->vt == VT_BSTR && text->value) free((char *)text->value - 4);
    text->vt = VT_BSTR;
    text->value = empty + 1;
    return 0;
}
