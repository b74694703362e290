/*
 * Abstract base for one cell in a grouping grid. A cell holds its group number and name and keeps
 * the first values it receives as originals for Ungroup. It also keeps two background colours: a
 * final one and a temporary one shown while the cell is selected. A GridCellFlag records the
 * shift, ctrl and selected state. Click reads the keyboard, builds new flags and passes them to
 * the IGridCell owner's GridCellSelected or GridCellDeselected. SetSelected, Group, ClearSelection
 * and Ungroup change the flags and the colours. WireCommand must run before clicks work, and
 * subclasses supply WoE.
 */
using System;
using System.Windows.Input;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.Solution.Resources.WoE;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public abstract class GridCell : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
    {
        public enum CellType { HeaderRowCell, HeaderColumnCell, Cell }
        private IGridCell m_Interactionterm;
        /// <summary>
        /// int.MinValue, exposed as HeaderCellTypeGroupNumber, marks a header cell; IsCell and
        /// CellDisplay test for it.
        /// </summary>
        private int m_GroupNumber = HeaderCellTypeGroupNumber;
        private CellType m_CellType = CellType.Cell;
        private string m_OriginalGroupName;
        private int m_OriginalGroupNumber = HeaderCellTypeGroupNumber;
        private string m_GroupName;
        private int m_BackgroundColor;
        private int m_TemporaryBackgroundColor;
        private GridCellFlag m_TemporaryKeysCellsFlag = new GridCellFlag();

        [XmlIgnore]
        public abstract double WoE { get; set; }
        
        protected IGridCell InteractionTerm { get { return m_Interactionterm; } }
        /// <summary>
        /// The first value ever assigned is also kept as OriginalGroupName, which Ungroup restores;
        /// later renames do not change it.
        /// </summary>
        public string GroupName { get { return m_GroupName; } set { if (m_OriginalGroupName == null) m_OriginalGroupName = value; m_GroupName = value; this.OnPropertyChanged("GroupName"); } }
        /// <summary>
        /// Header cells and cells with a NaN WoE show only the name; other cells show the name and
        /// WoE on two lines, so group "G3" with WoE 0.4567 shows "G3\n0.46". The setter only raises
        /// a notification.
        /// </summary>
        [XmlIgnore]
        public virtual string CellDisplay { get { if (GroupNumber == GridCell.HeaderCellTypeGroupNumber || Double.IsNaN(WoE)) return String.Format("{0}", GroupName); return String.Format("{0}\n{1:0.00}", GroupName, WoE); } set { OnPropertyChanged("CellDisplay"); } }
        [XmlIgnore]
        public virtual string Tooltip { get { return (null); } set { OnPropertyChanged("Tooltip"); } }

        [XmlIgnore]
        public static int HeaderCellTypeGroupNumber { get { return int.MinValue; } }
        public int GroupNumber { get { return m_GroupNumber; } set { m_GroupNumber = value; } }
        public CellType TypeOfCell { get { return (m_CellType); } set { m_CellType = value; } }
        /// <summary>
        /// Write-once: once a non-header value is stored, later assignments are ignored, so Group
        /// can call this repeatedly and only the first group number is kept.
        /// </summary>
        public int OriginalGroupNumber { get { return m_OriginalGroupNumber; } set { if (m_OriginalGroupNumber == HeaderCellTypeGroupNumber) m_OriginalGroupNumber = value; } }
        public string OriginalGroupName { get { return m_OriginalGroupName; } set { m_OriginalGroupName = value; } }
        [XmlIgnore]
        public bool IsCell { get { return (!(GroupNumber == GridCell.HeaderCellTypeGroupNumber)); } }

        public int FinalBackgroundColor { get { return (m_BackgroundColor); } set { m_BackgroundColor = value; } }
        /// <summary>
        /// Cell background colour. We have two dif values: m_TemporaryBackgroundColor and m_BackgroundColor
        /// m_BackgroundColor this is what the end colour of the group will be and also the colour color for 
        /// a cell when we have no events.
        /// m_TemporaryBackgroundColor - this is a colour use when the user has clicked on a cell, hence, while IsCellSelected == true.
        /// </summary>
        [XmlIgnore]
        public int Background
        {
            get
            {
                // While the cell is selected, reads and writes go to the temporary colour, and the
                // final colour stays untouched until the selection ends.
                if (IsCellSelected)
                    return (m_TemporaryBackgroundColor);
                return (m_BackgroundColor);
            }
            set
            {
                if (IsCellSelected)
                    m_TemporaryBackgroundColor = value;
                else
                    m_BackgroundColor = value;
                OnPropertyChanged("Background");
                // Border brush and thickness depend on the shift flag, which SetSelected changes
                // together with the background, so they are refreshed here too.
                OnPropertyChanged("BorderBrush");
                OnPropertyChanged("BorderThickness");
            }
        }

        [XmlIgnore]
        public RelayCommand ShiftClickCommand { get; private set; }
        [XmlIgnore]
        public double BorderThickness { get { if (IsCellShiftSelected) return 2.0; return 0.5; } set { OnPropertyChanged("BorderThickness"); } }
        /// <summary>
        /// Both colours are hex ARGB values parsed as UInt32 and cast to int; shift-selected cells
        /// get their own brush and a 2.0 border, and other cells get 0.5.
        /// </summary>
        [XmlIgnore]
        public int BorderBrush { get { if (IsCellShiftSelected) return (int)UInt32.Parse("FF0000FF", System.Globalization.NumberStyles.AllowHexSpecifier); return (int)UInt32.Parse("FFD3D3D3", System.Globalization.NumberStyles.AllowHexSpecifier); } set { OnPropertyChanged("BorderBrush"); } }

        public GridCell() : base()
        {
        }
        public GridCell(CellType ct)
            : this()
        {
            m_CellType = ct;
        }
        /// <summary>
        /// The default name is the number plus one with a G prefix, so group 0 is named "G1".
        /// </summary>
        public GridCell(double woe, int number)
            : this(CellType.Cell)
        {
            GroupNumber = number;
            WoE = woe;
            GroupName = GroupNameFrom(number);
        }
        public GridCell(double woe, int number, String groupname)
            : this(CellType.Cell)
        {
            GroupNumber = number;
            WoE = woe;
            GroupName = groupname;
        }
        public void WireCommand(IGridCell it)
        {
            m_Interactionterm = it;
            // The owner is stored for Click and SetSelected, and ShiftClickCommand stays null
            // until this call.
            ShiftClickCommand = new RelayCommand(Click);
        }
        [XmlIgnore]
        public bool IsCellShiftSelected { get { return (m_TemporaryKeysCellsFlag.IsCellShiftSelected); } }
        [XmlIgnore]
        public bool IsCellSelected { get { return (m_TemporaryKeysCellsFlag.IsCellSelected); } }
        [XmlIgnore]
        public bool IsCellCtrlSelected { get { return (m_TemporaryKeysCellsFlag.IsCellCtrlSelected); } }

        private void Click(object val)
        {
            // The command parameter must be an object array; its first element is passed on to the
            // owner, and any other parameter is ignored.
            if (val != null && val is object[])
            {
                object[] arr = val as object[];
                GridCellFlag oldflags = new GridCellFlag();
                // Flags add up as bits: 1 for shift, 2 for ctrl and 4 when the cell is not yet
                // selected. A plain click on an unselected cell gives 4, and a ctrl-click on a
                // selected cell gives 2.
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                    oldflags.Flags += 1;
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                    oldflags.Flags += 2;
                if (!IsCellSelected)
                    oldflags.Flags += 4;
                // Nothing is reported when the new flags equal the current ones; otherwise the
                // selected state of the new flags decides whether the owner hears of a selection
                // or a deselection.
                if (oldflags.Flags != m_TemporaryKeysCellsFlag.Flags)
                {
                    if (oldflags.IsCellSelected == false)
                        m_Interactionterm.GridCellDeselected(arr[0], this, oldflags);
                    else
                        m_Interactionterm.GridCellSelected(arr[0], this, oldflags);
                }
            }
        }
        /// <summary>
        /// The flags are replaced first, so the Background setter, which routes by IsCellSelected,
        /// puts the owner's selection colour into the temporary slot, or puts the final colour back
        /// into the final slot.
        /// </summary>
        internal void SetSelected(GridCellFlag currentflags) { m_TemporaryKeysCellsFlag = currentflags; Background = (IsCellSelected ? m_Interactionterm.CurrentSelectionColor : m_BackgroundColor); }
        /// <summary>
        /// Flags are cleared first, so the Background setter writes the temporary selection colour
        /// into the final colour, making it the group's colour; the current group then becomes the
        /// original if none is set yet.
        /// </summary>
        internal virtual void Group() { m_TemporaryKeysCellsFlag.Flags = 0; Background = m_TemporaryBackgroundColor; OriginalGroupNumber = m_GroupNumber; }
        /// <summary>
        /// Flags are cleared before the assignment, so the final colour is written back onto itself
        /// and shown again.
        /// </summary>
        internal void ClearSelection() { m_TemporaryKeysCellsFlag.Flags = 0; Background = m_BackgroundColor; }

        private String GroupNameFrom(int gn)
        {
            return (String.Format("G{0}", gn + 1));
        }

        /// <summary>
        /// Resets the final colour to 0, takes the given group number and restores the first name
        /// the cell was ever given.
        /// </summary>
        internal virtual void Ungroup(int ign) { m_TemporaryKeysCellsFlag.Flags = 0; Background = 0; GroupNumber = ign; GroupName = OriginalGroupName; }

        internal void DisposeSTATISTICAObjects() { }

        /// <summary>
        /// Assigning null to these setters only raises change notifications, so bound views read
        /// the computed text again.
        /// </summary>
        protected virtual void UpdateBinding()
        {
            CellDisplay = null;
            Tooltip = null;
        }
    }
}
