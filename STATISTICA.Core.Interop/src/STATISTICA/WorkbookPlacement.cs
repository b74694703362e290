namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values are implicit and run 0 to 4 in declaration order. Inserting or reordering members
    /// shifts the numbers the server receives.
    /// </summary>
    public enum WorkbookPlacement
    {
      scWorkbookFirstChild,
      scWorkbookLastChild,
      scWorkbookPreviousSibling,
      scWorkbookNextSibling,
      scWorkbookDefaultPlacement, // 0x00000004
      // the names of other versions that stat.exe uses
      scWorkbookPlacementAsFirstChild = scWorkbookFirstChild,
      scWorkbookPlacementAsLastChild = scWorkbookLastChild,
      wpInsideFirstElement = scWorkbookFirstChild,
      wpInsideLastElement = scWorkbookLastChild,
      wpAfter = scWorkbookNextSibling,
        // the names of other versions that the Data Miner Recipe uses
        // the recipe copies a workbook item by item with it, in order
        atFirst = scWorkbookLastChild,
        wbInsertInside = scWorkbookLastChild,
        wbInsertAbove = scWorkbookPreviousSibling,
        wbInsertBelow = scWorkbookNextSibling,
        // the recipe puts the merged summary with it after the prediction sheet it then reads first
        Before = scWorkbookNextSibling,
        wpBeforeTarget = scWorkbookPreviousSibling,
        wpSameLevelBefore = scWorkbookPreviousSibling,
        wpSameLevelAfter = scWorkbookNextSibling,
        PLACEMENT_AFTER = scWorkbookNextSibling
    }
}
