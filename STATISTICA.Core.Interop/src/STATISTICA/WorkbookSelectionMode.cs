namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Implicit values 0 to 2. scWorkbookSelectSingle is 0, which is why it can serve as the
    /// compile-time default in WorkbookItem.Select.
    /// </summary>
    public enum WorkbookSelectionMode
    {
      scWorkbookSelectSingle,
      scWorkbookSelectDisjoint,
      scWorkbookSelectItemAndChildren, // 0x00000002
    }
}
