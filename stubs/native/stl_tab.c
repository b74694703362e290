/* Stands in for the host's stl_tab.dll: its data transformation dialog, as the Data Miner Recipe (AlreRen.DataMinerRecipe)
   calls it. The host's dialog and formula engine are not rebuilt: it answers as the dialog does on OK
   with the formulas it was given (1, the spreadsheet and the text left as they are).
   WinHelpSTATISTICA: the host's help viewer (F1 and the Help buttons of the recipe's dialogs) is not
   rebuilt either: it opens nothing and returns. */
typedef struct VARIANT VARIANT;

int TransformationFunction(VARIANT *spreadsheet, VARIANT *formulas, int flag) { return 1; }

void WinHelpSTATISTICA(int data, int command) { }
