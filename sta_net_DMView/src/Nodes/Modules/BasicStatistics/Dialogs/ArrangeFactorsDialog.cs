/*
 * WPF window that shows one set of variable names in two or three list boxes so the user can pick
 * a variable in each. Titles, message text, size and visibility are dependency properties for the
 * markup to bind to. A caller first passes parallel name and ID arrays to LoadVarList, which
 * stores them and fills each list box, applying saved selections or per-list defaults. After the
 * window closes, m_OK tells whether OK or Cancel was pressed. The getter methods turn each list's
 * selected index into a variable ID, a 1-based position or a name, giving -1 or an empty string
 * when nothing is selected.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Dialogs
{
    public partial class ArrangeFactorsDialog : Window
    {
        /// <summary>
        /// Default height and width for the DlgHt and DlgWd registrations below; static
        /// initializers run in textual order, so these must stay declared above those registrations
        /// or the defaults would read 0.
        /// </summary>
        private static int m_DlgHt=212;
        private static int m_DlgWd=365;

        /// <summary>
        /// The last argument of each registration is the default used until a value is set: true
        /// for DisplayAllSegments, Visible for the visibilities, and empty strings for the texts.
        /// </summary>
        public static readonly DependencyProperty DisplayAllSegmentsProperty = DependencyProperty.Register("DisplayAllSegments", typeof(bool), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty Listbox1_TitleTextProperty = DependencyProperty.Register("Listbox1_TitleText", typeof(string), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty Listbox2_TitleTextProperty = DependencyProperty.Register("Listbox2_TitleText", typeof(string), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty Listbox3_TitleTextProperty = DependencyProperty.Register("Listbox3_TitleText", typeof(string), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty Listbox3_VisibilityProperty = DependencyProperty.Register("Listbox3_Visibility", typeof(Visibility), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty DlgHtProperty = DependencyProperty.Register("DlgHt", typeof(int), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(m_DlgHt));
        public static readonly DependencyProperty DlgWdProperty = DependencyProperty.Register("DlgWd", typeof(int), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(m_DlgWd));
        public static readonly DependencyProperty DisplayAllSegments_VisibilityProperty = DependencyProperty.Register("DisplayAllSegments_Visibility", typeof(Visibility), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty Textbox1_MessageTextProperty = DependencyProperty.Register("Textbox1_MessageText", typeof(string), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(""));
        public static readonly DependencyProperty Dialog_TitleTextProperty = DependencyProperty.Register("Dialog_TitleText", typeof(string), typeof(ArrangeFactorsDialog), new FrameworkPropertyMetadata(""));

        /// <summary>
        /// Set only by the OK and Cancel handlers; a fresh dialog closed any other way leaves it at
        /// its default of false.
        /// </summary>
        public bool m_OK;
        /// <summary>
        /// Parallel to m_VNames and set together with it in LoadVarList: the row at index i in any
        /// list box shows m_VNames[i] and has ID m_VIDs[i].
        /// </summary>
        private string[] m_VNames = null;
        private int[] m_VIDs = null;
        
        
        /// <summary>
        /// These wrappers only forward to GetValue and SetValue; XAML and bindings set the values
        /// directly, so logic added to a setter would not run for them.
        /// </summary>
        public bool DisplayAllSegments { get { return (bool)GetValue(DisplayAllSegmentsProperty); } set { SetValue(DisplayAllSegmentsProperty, value); } }
        public string Listbox1_TitleText { get { return (string)GetValue(Listbox1_TitleTextProperty); } set { SetValue(Listbox1_TitleTextProperty, value); } }
        public string Listbox2_TitleText { get { return (string)GetValue(Listbox2_TitleTextProperty); } set { SetValue(Listbox2_TitleTextProperty, value); } }
        public string Listbox3_TitleText { get { return (string)GetValue(Listbox3_TitleTextProperty); } set { SetValue(Listbox3_TitleTextProperty, value); } }
        public string Dialog_TitleText { get { return (string)GetValue(Dialog_TitleTextProperty); } set { SetValue(Dialog_TitleTextProperty, value); } }
        public string Textbox1_MessageText { get { return (string)GetValue(Textbox1_MessageTextProperty); } set { SetValue(Textbox1_MessageTextProperty, value); } }
        public Visibility Listbox3_Visibility { get { return (Visibility)GetValue(Listbox3_VisibilityProperty); } set { SetValue(Listbox3_VisibilityProperty, value); } }
        public Visibility DisplayAllSegments_Visibility { get { return (Visibility)GetValue(DisplayAllSegments_VisibilityProperty); } set { SetValue(DisplayAllSegments_VisibilityProperty, value); } }
        public int DlgHt { get { return (int)GetValue(DlgHtProperty); } set { SetValue(DlgHtProperty, value); } }
        public int DlgWd { get { return (int)GetValue(DlgWdProperty); } set { SetValue(DlgWdProperty, value); } }

        public ArrangeFactorsDialog()
		{
            this.InitializeComponent();
		}

        /// <summary>
        /// Records acceptance before closing so the caller can read m_OK once the window has
        /// closed.
        /// </summary>
        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            m_OK = true;
            Close();
        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            m_OK = false;
            Close();
        }


        /// <summary>
        /// Fills the first list with every name. The selection is set once all items are added;
        /// a requested index past the last item leaves the list without a selection.
        /// </summary>
        public void LoadFirstListVars(int selectedItem)
        {
                // Does nothing until LoadVarList has stored names; items are appended to what the
                // list holds, so each call adds another full copy of the names.
                if (m_VNames != null)
                {
                    for (int i = 0; i < m_VNames.Length; i++)
                        ListBox1.Items.Add(m_VNames[i]);

                    if (m_VNames.Length > 0)
                    {
                        // A negative index, which LoadVarList passes when there are no saved
                        // selections, falls back to the first name.
                        if (selectedItem >= 0)
                            ListBox1.SelectedIndex = selectedItem;
                        else
		                    ListBox1.SelectedIndex = 0;
                    }
                }
        }

        /// <summary>
        /// Fills the second list the same way, but its default is the second name so the first two
        /// lists start on different variables; e.g. names {A,B,C} with selectedItem -1 select B,
        /// and a single name selects A.
        /// </summary>
        public void LoadSecondListVars(int selectedItem)
        {
                if (m_VNames != null)
                {
	                for (int i=0;i<m_VNames.Length;i++)
		                ListBox2.Items.Add(m_VNames[i]);

                    if (selectedItem >= 0)
                            ListBox2.SelectedIndex = selectedItem;
                    else
                    {
                        if (m_VNames.Length > 1)
                            ListBox2.SelectedIndex = 1;
                        else if (m_VNames.Length == 1)
                            ListBox2.SelectedIndex = 0;
                    }
                }
        }

        /// <summary>
        /// Defaults to the third name when at least three exist, otherwise the first; e.g. names
        /// {A,B} with selectedItem -1 select A.
        /// </summary>
        public void LoadThirdListVars(int selectedItem)
        {
                if (m_VNames != null)
                {
	                for (int i=0;i<m_VNames.Length;i++)
		                ListBox3.Items.Add(m_VNames[i]);

                    if (selectedItem >= 0)
                        ListBox3.SelectedIndex = selectedItem;
                    else
                    {
		                if (m_VNames.Length > 2 )
                            ListBox3.SelectedIndex = 2;
                        else if (m_VNames.Length > 0)
                            ListBox3.SelectedIndex = 0;
                    }
                }
        }

        /// <summary>
        /// Stores the arrays and fills the lists only when both are non-null and of equal length;
        /// otherwise it returns without any change and the lists stay empty.
        /// </summary>
        public void LoadVarList(string[] VNames, int[] VIDs, List<int> selections, bool threeList = false)
        {
                if ((VNames!=null)&&(VIDs!=null)&&(VNames.Length==VIDs.Length))
                {
                    m_VIDs = VIDs;
                    m_VNames = VNames;
                    int selectedFirst = -1;
                    int selectedSecond = -1;
                    int selectedThird = -1;

                    // selections holds 0-based indexes applied straight to SelectedIndex: [0] for
                    // the first list, [1] for the second, and [2] only when threeList is true. The
                    // Get*ListSelection methods return 1-based positions, so a 2 taken from them
                    // must be passed here as 1 to select the same row.
                    if (selections != null)
                    {
                        selectedFirst = selections[0];
                        selectedSecond = selections[1];
                        if (threeList)
                            selectedThird = selections[2];
                    }
                    LoadFirstListVars(selectedFirst);
                    LoadSecondListVars(selectedSecond);
                    // In two-list mode the third list stays empty, so GetThirdListSelection then
                    // returns -1.
                    if (threeList)
                        LoadThirdListVars(selectedThird);
                }
        }


        /// <summary>
        /// Maps the selected row back to its ID through the parallel array; e.g. IDs {10,20,30}
        /// with row 1 selected give 20, and no selection gives -1.
        /// </summary>
        public int GetSelectedVarIDFirstList()
        {
            int selected = -1;

	        if (ListBox1.SelectedIndex >= 0)
	        {
                int m_selectedItem = ListBox1.SelectedIndex;
                if (m_selectedItem < m_VIDs.Length)
                    selected = m_VIDs[m_selectedItem];

	        }
	        return selected;
        }



        /// <summary>
        /// Returns the selected row's 1-based position, not its ID: row 0 gives 1 and row 2 of
        /// three gives 3, while no selection gives -1. The test idx + 1 &lt;= length is the same
        /// bound as idx &lt; length.
        /// </summary>
        public int GetFirstListSelection()
        {
            int selected = -1;

	        if (ListBox1.SelectedIndex >= 0)
	        {
                        int m_selectedItem = ListBox1.SelectedIndex;
                        if (m_selectedItem + 1 <= m_VIDs.Length)
                            selected = m_selectedItem + 1 ;

	        }
	        return selected;
        }

        /// <summary>
        /// Same 1-based position as GetFirstListSelection, taken from the second list.
        /// </summary>
        public int GetSecondListSelection()
        {
            int selected = -1;

	        if (ListBox2.SelectedIndex >= 0)
	        {
                    int m_selectedItem = ListBox2.SelectedIndex;
                    if (m_selectedItem + 1 <= m_VIDs.Length)
                        selected = m_selectedItem + 1 ;

	        }
	        return selected;
        }

        /// <summary>
        /// Same 1-based position, taken from the third list; it is -1 when that list was never
        /// filled.
        /// </summary>
        public int GetThirdListSelection()
        {
            int selected = -1;

            if (ListBox3.SelectedIndex >= 0)
            {
                int m_selectedItem = ListBox3.SelectedIndex;
                if (m_selectedItem + 1 <= m_VIDs.Length)
                    selected = m_selectedItem + 1;
            }
            return selected;
        }


        /// <summary>
        /// Name shown in the first list's selected row, or an empty string when no row is selected.
        /// </summary>
        public string GetSelectedVarNameFirstList()
        {
            string selectedName = "";

	        if (ListBox1.SelectedIndex >= 0)
	        {
                        int m_selectedItem = ListBox1.SelectedIndex;
                        if (m_selectedItem < m_VNames.Length)
                            selectedName = m_VNames[m_selectedItem];

	        }

	        return selectedName;

        }

        /// <summary>
        /// ID of the second list's selected row via m_VIDs, or -1 when no row is selected.
        /// </summary>
        public int GetSelectedVarIDSecondList()
        {
            int selected = -1;

	        if (ListBox2.SelectedIndex >= 0)
	        {
                        int m_selectedItem = ListBox2.SelectedIndex;
                        if (m_selectedItem < m_VIDs.Length)
                            selected = m_VIDs[m_selectedItem];

	        }
	        return selected;

        }

        /// <summary>
        /// Name shown in the second list's selected row, or an empty string when no row is
        /// selected.
        /// </summary>
        public string GetSelectedVarNameSecondList()
        {
            string selectedName = "";

	        if (ListBox2.SelectedIndex >= 0)
	        {
                        int m_selectedItem = ListBox2.SelectedIndex;
                        if (m_selectedItem < m_VNames.Length)
                            selectedName = m_VNames[m_selectedItem];

	        }

	        return selectedName;


        }

    }
}
