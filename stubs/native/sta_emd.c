/* Stands in for the host's sta_emd.dll (the enterprise manager's Database Manager), as the monitor
   deployment wizard (Monitor) calls it:
   - GetLastSelected: the object last selected in the Database Manager, of the allowed types; there is no
     Database Manager window here, so nothing is selected (false, the database id left as it is).
   - GetRefreshEnterpriseManagerIDFromDll: the name of the window message that tells the console to
     refresh its tree; there is no console, so no name is given (false, the VARIANT left as it is). */
typedef struct VARIANT VARIANT;

int GetLastSelected(VARIANT *databaseId, unsigned int allowedTypes, int *type, int *id)
{
    if (type) *type = -1;
    if (id) *id = -1;
    return 0;
}

int GetRefreshEnterpriseManagerIDFromDll(VARIANT *name) { return 0; }
