using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.ViewModel;

namespace AlreRen.WpfControlLibrary.Dialog {
    /// <summary>
    ///     Třída poskytující filtrování dat <c>MessageBoxEx</c>.
    /// </summary>
    public class MessageBoxExViewModel : ViewModelBase {
        #region Attributes
        /// <summary>
        ///     Titulek textového okna <c>MessageBoxEx</c>.
        /// </summary>
        private string _title;
        /// <summary>
        /// Titulek zprávy <c>MessageBoxEx</c>.
        /// </summary>
        private string _message;
        /// <summary>
        ///     Tlačítka dotazovacího formuláře <c>MessageBoxEx</c>.
        /// </summary>
        private MessageBoxButton _buttons;
        /// <summary>
        ///     Určení ikony formuláře.
        /// </summary>
        private MessageBoxImage _image;
        /// <summary>
        ///     Rezultát informující o správnosti vstupu.
        /// </summary>
        private MessageBoxResult _result;
        #endregion

        #region Properties
        /// <summary>
        ///     Vlastnost zaznamenávající změnu titulku <c>MessageBox</c> okna.
        /// </summary>
        public string Title {
            get { return _title; }
            set {
                _title = value;
                OnPropertyChanged("Title");
            }
        }
        /// <summary>
        ///     Vlastnost zaznamenávající změnu zprávy <c>MessageBox</c> okna.
        /// </summary>
        public string Message {
            get { return _message; }
            set {
                _message = value;
                OnPropertyChanged("Message");
            }
        }
        /// <summary>
        ///     Vlastnost zaznamenávající změnu ovladatelných funkcí <c>MessageBox</c> okna - tlačítka.
        /// </summary>
        public MessageBoxButton Buttons {
            get { return _buttons; }
            set {
                _buttons = value;
                // The visibility properties are computed from Buttons and have no setters, so each
                // must be raised here or the bound buttons would not update.
                OnPropertyChanged("OKButtonVisibility");
                OnPropertyChanged("CancelButtonVisibility");
                OnPropertyChanged("YesButtonVisibility");
                OnPropertyChanged("NoButtonVisibility");
            }
        }
        /// <summary>
        ///     Vlastnost infoprmující o viditelnosti tlačítka <c>OK</c>.
        /// </summary>
        public bool OKButtonVisibility {
            // OK appears for OK and OKCancel; any other value hides it.
            get { return Buttons == MessageBoxButton.OK || Buttons == MessageBoxButton.OKCancel; }
        }
        /// <summary>
        ///     Vlastnost infoprmující o viditelnosti tlačítka <c>Cancel</c>.
        /// </summary>
        public bool CancelButtonVisibility {
            // Cancel is shared by YesNoCancel and OKCancel.
            get { return Buttons == MessageBoxButton.YesNoCancel || Buttons == MessageBoxButton.OKCancel; }
        }
        /// <summary>
        ///     Vlastnost infoprmující o viditelnosti tlačítka <c>Yes</c>.
        /// </summary>
        public bool YesButtonVisibility {
            // Yes and No always appear together, for YesNo and YesNoCancel.
            get { return Buttons == MessageBoxButton.YesNo || Buttons == MessageBoxButton.YesNoCancel; }
        }
        /// <summary>
        ///     Vlastnost infoprmující o viditelnosti tlačítka <c>No</c>.
        /// </summary>
        public bool NoButtonVisibility {
            get { return Buttons == MessageBoxButton.YesNo || Buttons == MessageBoxButton.YesNoCancel; }
        }
        /// <summary>
        ///     Vlastnost infoprmující o viditelnosti ikony <c>MessageBoxEx</c> okna.
        /// </summary>
        public MessageBoxImage Icon {
            get { return _image; }
            set {
                _image = value;
                OnPropertyChanged("Icon");
            }
        }
        /// <summary>
        ///     Vlastnost zaznamenávající změnu rezultátu testu <c>MessageBoxEx</c> okna.
        /// </summary>
        public MessageBoxResult Result {
            // Read-only from outside; only the button command writes the result.
            get { return _result; }
        }
        /// <summary>
        ///     Atribut <c>Handle</c>, připojeného <c>MessageBoxEx</c> okna.
        /// </summary>
        public int Handle {
            get { return _handle; }
            set { _handle = value; }
        }

        /// <summary>
        /// -1 is the default before the constructor assigns the caller's handle.
        /// </summary>
        private int _handle = -1;
        #endregion

        #region Constructor
        /// <summary>
        ///     Konstruktor třídy <c>MessageBoxExViewModel</c>.
        /// </summary>
        /// <param name="handle">
        ///     <c>WPF MessageBox</c> odpovídající typologii a konstrukci tohoto <c>NET</c> konstruktoru.
        /// </param>
        /// <param name="message">
        ///     Zpráva vypsaná na <c>WPF MessageBox</c> okně.
        /// </param>
        /// <param name="title">
        ///     Titulek <c>WPF MessageBox</c> okna.
        /// </param>
        /// <param name="butts">
        ///     Tlačítka na formuláři <c>WPF MessageBox</c> okně.
        /// </param>
        /// <param name="icon">
        ///     Ikona na formuláři <c>WPF MessageBox</c> okně.
        /// </param>
        public MessageBoxExViewModel(int handle, string message, string title = null,
                                     MessageBoxButton butts = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None) {
            _handle  = handle;
            _title   = title;
            _message = message;
            _buttons = butts;
            _image   = icon;
            // The command is created in the constructor so it exists before the window binds to
            // it.
            ButtonClicked = new RelayCommand(ButtonClickedMethod);
        }
        #endregion

        #region Help Methods
        /// <summary>
        ///     Metoda testující stisknutí tlačítka.
        /// </summary>
        private void ButtonClickedMethod(object obj) {
            // The XAML passes the clicked button itself as the command parameter; a null parameter
            // is ignored and the window stays open.
            if (obj != null) {
                var but = obj as Button;
                // The result is chosen by the button's x:Name, so renaming _OK, _Yes, _No or
                // _Cancel in the XAML silently maps that button to None.
                switch (but.Name) {
                    case "_OK":
                        _result = MessageBoxResult.OK;
                        break;
                    case "_Yes":
                        _result = MessageBoxResult.Yes;
                        break;
                    case "_No":
                        _result = MessageBoxResult.No;
                        break;
                    case "_Cancel":
                        _result = MessageBoxResult.Cancel;
                        break;
                    default:
                        _result = MessageBoxResult.None;
                        break;
                }
                // The window is found by walking up from the button, so the view model needs no
                // reference to it.
                var window = FindParent<Window>(but);
                // DialogResult may only be set on a window shown with ShowDialog; true tells
                // MessageBoxEx.Show to return Result, false makes it return None.
                window.DialogResult = (_result != MessageBoxResult.None);
                window.Close();
            }
        }
        #endregion

        #region ICommands
        /// <summary>
        ///     Metoda poslouchající událost "Pokud bylo stisknuto tlačítko".
        /// </summary>
        [XmlIgnore]
        public RelayCommand ButtonClicked { get; private set; }
        #endregion
    }
}
