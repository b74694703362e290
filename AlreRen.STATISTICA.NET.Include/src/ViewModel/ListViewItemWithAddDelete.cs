using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.STATISTICA.NET.Include.ViewModel
{
    /// <summary>
    /// One row of a list that ends in an "add" row: the add row adds a new row, the others can
    /// be deleted. Derived rows say what adding and deleting mean.
    /// </summary>
    public abstract class ListViewItemWithAddDelete : ViewModelBase
    {
        private bool m_bIsAddRow;

        public bool IsAddRow
        {
            get { return m_bIsAddRow; }
            set
            {
                m_bIsAddRow = value;
                OnPropertyChanged("IsAddRow");
            }
        }

        private string m_sTextOnButton;

        /// <summary>
        /// Text of the row's button (the add row shows its plus sign here).
        /// </summary>
        public string TextOnButton
        {
            get { return m_sTextOnButton; }
            set
            {
                m_sTextOnButton = value;
                OnPropertyChanged("TextOnButton");
            }
        }

        private System.Windows.Visibility m_VisibilityDetails = System.Windows.Visibility.Visible;

        /// <summary>
        /// Whether the row's detail fields show (the add row hides them).
        /// </summary>
        public System.Windows.Visibility VisibilityDetails
        {
            get { return m_VisibilityDetails; }
            set
            {
                m_VisibilityDetails = value;
                OnPropertyChanged("VisibilityDetails");
            }
        }

        [XmlIgnore]
        public RelayCommand AddRowCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand DeleteRowCommand { get; private set; }

        public void WireCommands()
        {
            AddRowCommand = new RelayCommand(AddRow);
            DeleteRowCommand = new RelayCommand(DeleteRow);
        }

        protected virtual void AddRow(object val)
        {
        }

        protected virtual void DeleteRow(object val)
        {
        }
    }
}
