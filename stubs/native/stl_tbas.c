/* Stands in for the host's stl_tbas.dll: its variable selection dialogs, as the Data Miner Recipe (AlreRen.DataMinerRecipe)
   calls them (select variables, labels). The host's dialog is not rebuilt: each answers as the dialog
   does on OK with the selection it was given, 0 with the lists and their counts as passed. */
typedef struct VARIANT VARIANT;

int InternalSelectVariables1(VARIANT *v, const char *title, int min1, int max1, int *list1, int *nvars1, const char *text1)
{
    return 0;
}

int InternalSelectVariables5DMR(VARIANT *v, const char *title,
                                int min1, int max1, int *list1, int *nvars1, const char *text1,
                                int min2, int max2, int *list2, int *nvars2, const char *text2,
                                int min3, int max3, int *list3, int *nvars3, const char *text3,
                                int min4, int max4, int *list4, int *nvars4, const char *text4,
                                int min5, int max5, int *list5, int *nvars5, const char *text5,
                                int *measureFlags, int flag, int listOverlap)
{
    return 0;
}
