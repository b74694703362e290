/*
 * Holds the editable settings for a list of codes: the code collection, a flag that allows unknown
 * levels, and a numeric code with a text label for a new entry. Each property setter raises a
 * change notification. WireCommands stores the model and builds four commands, each carrying its
 * own method tag. Execute forwards valid calls to that model's EventHandlerCall.
 */
using AlreRen.STATISTICA.NET.Include.Command;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    public class CodesSettingsVM : ViewModel
    {
        #region Properties

        public IModel ModelInterface { get; protected set; }

        /// <summary>
        /// A field, so replacing the whole collection raises no change notification.
        /// </summary>
        public ObservableCollection<CodesData> Codes;
        
        /// <summary>
        /// Public backing value; writing it directly skips the notification that AllowUnknownLevels
        /// raises.
        /// </summary>
        public bool m_AllowUnknownLevels { get; set; }    
        public bool AllowUnknownLevels
        {
            get
            {                
                return m_AllowUnknownLevels;
            }
            set
            {
                m_AllowUnknownLevels = value;
                OnPropertyChanged("AllowUnknownLevels");
            }
        }
        
        public string m_NumericCode { get; set; }
        public string m_TextLabel { get; set; }

        public string NumericCode
        {
            get
            {
                return m_NumericCode;
            }
            set
            {
                m_NumericCode = value;
                OnPropertyChanged("NumericCode");
            }
        }

        public string TextLabel
        {
            get
            {
                return m_TextLabel;
            }
            set
            {
                m_TextLabel = value;
                OnPropertyChanged("TextLabel");
            }
        }
        #endregion

        #region Constructor        

        /// <summary>
        /// Leaves the commands null and the model unset until WireCommands is called, so Execute
        /// does nothing before then.
        /// </summary>
        public CodesSettingsVM() //needed for serialization    
        {
            ModelInterface = null;
            Codes = new CodeList((CodeList)null).Codes;
        }

        /// <summary>
        /// When InitCodeData is null, Codes stays null and AllowUnknownLevels stays false. The flag
        /// is read from a second copy built from the same source.
        /// </summary>
        public CodesSettingsVM(CodeList InitCodeData, IModel pModel = null)
        {
            if (InitCodeData != null)
            {
                Codes = new CodeList(InitCodeData).Codes;
                // Set through the property, so a change notification is raised.
                AllowUnknownLevels = new CodeList(InitCodeData).AllowUnknownLevels;
                
            }
            WireCommands(pModel);
        }
        
        #endregion


        /// <summary>
        /// Kept out of XML serialization; WireCommands rebuilds these commands after loading.
        /// </summary>
        [XmlIgnore]
        public RelayCommand AddCodeCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SelectAllCodesCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ClearAllCodesCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ToggleAllCodesCommand { get; private set; }

        public void WireCommands(IModel pModel)
        {
            ModelInterface = pModel;

            //Add commands
            AddCodeCommand      = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.AddNewCode,      Parameters = this }));
            SelectAllCodesCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.SelectAllCodes, Parameters = this }));
            ClearAllCodesCommand= new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.ClearAllCodes, Parameters = this }));
            ToggleAllCodesCommand= new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.ToggleAllCodes, Parameters = this }));

        }

        public void Execute(object parameter)
        {


            // Calls are dropped silently when no model has been wired.
            if (parameter != null && (ModelInterface != null))
            {
                if (parameter is object[] && ((parameter as object[]).Length == 2))
                {
                    // The second element must be exactly ViewModelEventArgs; a subclass fails this
                    // GetType check and is ignored.
                    if ((((parameter as object[])[0] != null) && ((parameter as object[])[1] != null) && ((parameter as object[])[1].GetType() == typeof(ViewModelEventArgs))))
                    {
                        ModelInterface.EventHandlerCall((parameter as object[])[0], (parameter as object[])[1] as ViewModelEventArgs);
                    }
                }
            }
        }


    }

}
