/* Stands in for the host's sta_dmr.dll, the Data Miner Recipe's helpers in the host:
 * - GetInitKeywordVariant / PutInitKeywordVariant: the host's stored options. The stand-in stores
 *   none, so reading fails (the recipe keeps its defaults) and writing is refused.
 * - TableVariantToArray: turns a variable list given as text ("1 3-5") into variable numbers, as the
 *   host's variable lists read. The stand-in reads numbers and ranges only, not variable names.
 * - SelectDataSourceDlg: the host's Open Data File dialog. The host stand-in's assembly StatisticaHost.dll
 *   beside this library shows it (StatisticaHost.DataSourceDialog.Select, run through the Mono runtime
 *   that this library is loaded into by stubs/native/mono_call.h, as ole32.c loads it) and puts the
 *   opened spreadsheet into the VARIANT; false on Cancel.
 * - PARSE_TEXT_TO_SPECFORMAT: the host's formula parser, which turns a transformation formula between
 *   the US and the international form; the stand-in accepts the text as given (true, text unchanged).
 * - GetResourceStringFromDll: a text of the host's resource libraries by id. The recipe's own resources
 *   hold none of the ids it asks for (stl_ctrl's 4319, the header format), so the answer is the empty
 *   string (false). */
#include "mono_call.h"
#include "com.h"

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
    uint8_t front = bringToFront != 0;
    void *args[2] = { &spreadsheet, &front };
    return Succeeded(Call(ClassBeside("StatisticaHost.dll", "StatisticaHost", "DataSourceDialog"), "Select", 2, NULL, args));
}

int PARSE_TEXT_TO_SPECFORMAT(VARIANT *text, int flag) { return 1; }

int GetResourceStringFromDll(VARIANT *dll, int id, VARIANT *text)
{
    if (text->vt == VT_BSTR) BstrFree(text->value);
    text->vt = VT_BSTR;
    text->value = BstrAlloc(NULL, 0);
    return 0;
}
