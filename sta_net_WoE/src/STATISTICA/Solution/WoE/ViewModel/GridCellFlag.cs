using System;
using System.Windows.Controls;
using AlreRen.STATISTICA.Solution.WoE.ViewModel.Support;
using STATISTICA;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.Solution.WoE.Model;
using System.Windows.Input;
using Microsoft.Win32;
using System.Dynamic;
using AlreRen.STATISTICA.NET.Include.Support;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Grid Cell flags. control / key pressed for selection/shift/control
    /// </summary>
    public class GridCellFlag
    {
        /// <summary>
        /// Bit set of GridCellFlags values. Only this int is saved; the bool views below are
        /// derived from it and not serialized.
        /// </summary>
        private int m_Flags = 0;

        /// <summary>
        /// Flags defined in GridCellFlag
        /// </summary>
        public int Flags
        {
            get { return m_Flags; }
            set { m_Flags = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public GridCellFlag()
        {
        }
        /// <summary>
        /// Check if the right bit is set in the flags.
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static bool IsFlagSet(int flags, int flag)
        {
            // True only if every bit of flag is set: flags 0b101 with flag 0b100 gives true, with
            // flag 0b110 false. A flag of 0 always gives true.
            return ((flags & flag) == flag);
        }
        /// <summary>
        /// Is Cell Shift Select (shift key and the right click/drag)
        /// </summary>
        [XmlIgnore]
        public bool IsCellShiftSelected
        {
            // Needs both the Shift bit and the Selected bit. Shift alone gives false.
            get { return ((IsCellShift) && (IsCellSelected)); }
        }
        /// <summary>
        /// Is Shift Key Pressed
        /// </summary>
        [XmlIgnore]
        public bool IsCellShift
        {
            get { return IsFlagSet(Flags, (int)CellSelectionFlags.Shift); }
        }
        /// <summary>
        /// is Down (left-mouse) 
        /// </summary>
        [XmlIgnore]
        public bool IsCellSelected
        {
            get { return IsFlagSet(Flags, (int)CellSelectionFlags.Selected); }
        }
        /// <summary>
        /// Is ControlSelect
        /// </summary>
        [XmlIgnore]
        public bool IsCellCtrlSelected
        {
            get { return ((IsCellCtrl) && (IsCellSelected)); }
        }
        /// <summary>
        /// Is Control Pressed
        /// </summary>
        [XmlIgnore]
        public bool IsCellCtrl
        {
            get { return IsFlagSet(Flags, (int)CellSelectionFlags.Ctrl); }
        }
    }// GridCellFlag
}
