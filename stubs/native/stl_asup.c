/* Stands in for the host's stl_asup.dll: the host's registry of open analyses by document id.
   AnalysisFromGUID hands out (AddRef'ed) the COM object that the stand-in host registered under the
   id with StubRegisterAnalysis; an unknown id gives E_FAIL and leaves *analysis as it is.
   ReportSaveTypeGlobal: the type a report is saved as (the Data Miner Recipe's PMML code report); the
   stand-in host saves its reports in one form only, so it takes any and leaves the report as it is. */
#include "com.h"

typedef struct Entry { uint16_t* guid; IUnknown* analysis; struct Entry* next; } Entry;
static Entry* entries = 0;

static int same(const uint16_t* a, const uint16_t* b)
{
    while (*a && *a == *b) { a++; b++; }
    return *a == *b;
}

static uint16_t* copy(const uint16_t* s)
{
    size_t n = 0;
    while (s[n]) n++;
    uint16_t* d = malloc((n + 1) * sizeof(uint16_t));
    for (size_t i = 0; i <= n; i++) d[i] = s[i];
    return d;
}

/* vtbl[1] is IUnknown::AddRef */
void StubRegisterAnalysis(const uint16_t* guid, IUnknown* analysis)
{
    Entry* e = malloc(sizeof(Entry));
    e->guid = copy(guid);
    e->analysis = analysis;
    e->next = entries;
    entries = e;
    analysis->vtbl[1](analysis);
}

uint32_t AnalysisFromGUID(const uint16_t* guid, IUnknown** analysis)
{
    for (Entry* e = entries; guid && e; e = e->next)
        if (same(e->guid, guid))
        {
            e->analysis->vtbl[1](e->analysis);
            *analysis = e->analysis;
            return 0;
        }
    return 0x80004005u; /* E_FAIL */
}

int ReportSaveTypeGlobal(int flag, void *report) { return 1; }
