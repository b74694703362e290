/*
 * Holds the state of a variable correlation matrix dialog: two collections of spreadsheet objects,
 * one for continuous and one for categorical variables, a dialog height that starts at 335, and a
 * flag for showing the categorical part. Setters replace values without raising change
 * notifications, so a bound view sees a replaced collection only when it reads the property again.
 * Items added to an existing collection are announced by ObservableCollection itself.
 */
using System.Collections.ObjectModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a299-3d45-11d4-9ff4-00c04fa0d540")]
    public class VarCorrelationMatrix : IVarCorrelationMatrix
    {
        
        private ObservableCollection<object> m_ContSpreadsheets = new ObservableCollection<object>();

        private ObservableCollection<object> m_CatSpreadsheets = new ObservableCollection<object>();

        private int m_iDlgHeight = 335;

        private bool m_bDisplayCatVar;

        public ObservableCollection<object> ContSpreadsheets
        {
            get { return m_ContSpreadsheets; }
            set
            {
                m_ContSpreadsheets = value;
            }
        }

        public ObservableCollection<object> CatSpreadsheets
        {
            get { return m_CatSpreadsheets; }
            set
            {
                m_CatSpreadsheets = value;
            }
        }
        
        public int DlgHeight
        {
            get { return m_iDlgHeight; }
            set
            {
                m_iDlgHeight = value;
            }
        }

        public bool DisplayCatVar
        {
            get { return m_bDisplayCatVar; }
            set
            {
                m_bDisplayCatVar = value;
            }
        }
    }
}
