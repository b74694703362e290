using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Button = System.Windows.Controls.Button;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBox = System.Windows.MessageBox;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace AlreRen.WpfControlLibrary.Dialog {
    /// <summary>
    ///     Interakce pro WPFMessageBox.xaml a controller
    /// </summary>
    public partial class WPFMessageBox : Window {
        #region Enumerations
        /// <summary>Určení, které tlačítko vrátilo klient.</summary>
        public enum WPFMessageBoxDialogReturn : int {
            /// <summary>
            ///     Žádné tlačítko.
            /// </summary>
            None,
            /// <summary>
            ///     První tlačítko.
            /// </summary>
            Button1,
            /// <summary>
            ///     Druhé tlačítko.
            /// </summary>
            Button2,
            /// <summary>
            ///     Třetí tlačítko.
            /// </summary>
            Button3,
            /// <summary>
            ///     Uzavřeno.
            /// </summary>
            Close,
            // The same answers under the names of the save/discard dialog (ShowSaveDiscardDialog):
            // first button saves, second saves as a project file, third discards, closing cancels.
            Save = Button1,
            SaveAS = Button2,
            Discard = Button3,
            Cancel = Close,
            DLGRETURN_YES = Button1,
            DLGRETURN_SAVEPROJ = Button2,
            DLGRETURN_NO = Button3,
            DLGRETURN_CANCEL = Close
        };
        /// <summary>
        ///     Stylová struktura ikony <c>WPFMessageBox</c> okna.
        /// </summary>
        public enum WPFMessageBoxIconType : int {
            /// <summary>
            ///     Aplikační Ikona.
            /// </summary>
            Application,
            /// <summary>
            ///     Ikona *.
            /// </summary>
            Asterisk,
            /// <summary>
            ///     Ikona chyba.
            /// </summary>
            Error,
            /// <summary>
            ///     Ikona vykiřníku.
            /// </summary>
            Exclamation,
            /// <summary>
            ///     Ikona ruky.
            /// </summary>
            Hand,
            /// <summary>
            ///     Ikona informace.
            /// </summary>
            Information,
            /// <summary>
            ///     Ikona otazníku.
            /// </summary>
            Question,
            /// <summary>
            ///     Ikona štítu.
            /// </summary>
            Shield,
            /// <summary>
            ///     Ikona varování.
            /// </summary>
            Warning,
            /// <summary>
            ///     Ikona WinLog.
            /// </summary>
            WinLogo
        };
        #endregion

        #region Attributes
        /// <summary>
        ///     Argumenty poskytované klientem <c>WPFMessageBox</c> okna.
        /// </summary>
        public WPFMessageBoxDialogReturn m_DialogReturn;
        /// <summary>
        ///     Returnující cesta.
        /// </summary>
        public string m_FilePath = "";

        /// <summary>
        /// When set, the second button opens a save-as picker before closing.
        /// </summary>
        private bool m_SecondButtonIsSaveAs;

        private bool m_ShowCancelButton;
        #endregion

        #region Properties
        /// <summary>
        /// Read in OnSourceInitialized, so it must be set before the window is shown to have
        /// effect.
        /// </summary>
        public bool ShowCancelButton {
            get { return m_ShowCancelButton; }
            set { m_ShowCancelButton = value; }
        }
        #endregion

        #region Inherited methods
        /// <summary>
        ///     Uzavření <c>WPFMessageBox</c>.
        /// </summary>
        /// <param name="e">
        ///     Argumenty při uzavření.
        /// </param>
        protected override void OnClosing(CancelEventArgs e) {
            // Any close that no button handler recorded, including the title-bar close button, is
            // reported as Close instead of None.
            base.OnClosing(e);
            if (m_DialogReturn == WPFMessageBoxDialogReturn.None) {
                m_DialogReturn = WPFMessageBoxDialogReturn.Close;
            }
        }

        protected override void OnSourceInitialized(EventArgs e) {
            // With Cancel allowed only the window icon is removed; otherwise every caption button
            // goes, so the user must pick one of the dialog's buttons.
            if (m_ShowCancelButton) {
                WindowButtons.RemoveIcon(this);
            } else {
                WindowButtons.RemoveAll(this);
            }
            base.OnSourceInitialized(e);
        }
        #endregion

        #region Constructor
        /// <summary>
        ///     <c>WPFMessageBox</c> konstruktor.
        /// </summary>
        public WPFMessageBox() {
            InitializeComponent();
        }
        #endregion

        #region Help methods
        /// <summary>
        ///     Vytvoření systémové ikony pro daný parametr.
        /// </summary>
        /// <param name="icon">
        ///     Strukturní parametr, který určuje ikonu <c>WPFMessageBox</c> okna.
        /// </param>
        /// <returns>
        ///     Systémová ikona, výchozí je informační.
        /// </returns>
        private Icon GetSystemIcon(WPFMessageBoxIconType icon) {
            // Information is the fallback for values without a case, including Shield.
            var sysicon = SystemIcons.Information;
            switch (icon) {
                case WPFMessageBoxIconType.Application:
                    sysicon = SystemIcons.Application;
                    break;
                case WPFMessageBoxIconType.Asterisk:
                    sysicon = SystemIcons.Asterisk;
                    break;
                case WPFMessageBoxIconType.Error:
                    sysicon = SystemIcons.Error;
                    break;
                case WPFMessageBoxIconType.Exclamation:
                    sysicon = SystemIcons.Exclamation;
                    break;
                case WPFMessageBoxIconType.Hand:
                    sysicon = SystemIcons.Hand;
                    break;
                case WPFMessageBoxIconType.Information:
                    sysicon = SystemIcons.Information;
                    break;
                case WPFMessageBoxIconType.Question:
                    sysicon = SystemIcons.Question;
                    break;
                case WPFMessageBoxIconType.Warning:
                    sysicon = SystemIcons.Warning;
                    break;
                case WPFMessageBoxIconType.WinLogo:
                    sysicon = SystemIcons.WinLogo;
                    break;
            }
            return sysicon;
        }

        /// <summary>
        ///     Konvertor ikon vytvořený v <c>GetSystemIcon</c> metodě na <c>ImageSource</c> typ.
        /// </summary>
        /// <param name="icon">
        ///     Ikona, která se nachází v systému na zadané souřadnici.
        /// </param>
        /// <returns>
        ///     Konvertovaná ikona 
        /// </returns>
        private static ImageSource ToImageSource(Icon icon) {
            // Int32Rect.Empty converts the whole icon at its native size.
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle,
                                                       Int32Rect.Empty,
                                                       BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// Fixed preset: question icon, second button as save-as, title-bar close kept. It shows no
        /// button captions, so only buttons already made visible will appear.
        /// </summary>
        public bool? ShowSaveDiscardDialog(string WindowTitle,
                                           string DialogMessage,
                                           string FilePath) {
            Message.Content = DialogMessage;
            var systemicon = GetSystemIcon(WPFMessageBoxIconType.Question);
            DialogImage.Source = ToImageSource(systemicon);
            m_DialogReturn = WPFMessageBoxDialogReturn.None;
            Title = WindowTitle;
            m_FilePath = FilePath;
            m_SecondButtonIsSaveAs = true;
            // Set before ShowDialog so OnSourceInitialized keeps the close button.
            m_ShowCancelButton = true;

            return ShowDialog();
        }

        public bool? ShowDialog(string WindowTitle,
                                string DialogMessage,
                                string[] Button_Contents,
                                WPFMessageBoxIconType icon = WPFMessageBoxIconType.Question,
                                bool useSecondButtonLikeSaveAs = false,
                                string FilePath = "") {
            // CAPTION A TEXTY TLAČÍTEK
            Message.Content = DialogMessage;
            var
                ButtonCount = 0;
            // A null array is treated as zero buttons; then no button is visible and the dialog
            // can only be closed from the title bar.
            if (Button_Contents != null) {
                ButtonCount = Button_Contents.Length;
            }
            // Buttons are filled in order, so two captions show Button1 and Button2; entries
            // beyond the third are ignored.
            if (ButtonCount >= 1) {
                Button1.Content    = Button_Contents[0];
                Button1.Visibility = Visibility.Visible;
                if (ButtonCount >= 2) {
                    Button2.Content    = Button_Contents[1];
                    Button2.Visibility = Visibility.Visible;
                }
                if (ButtonCount >= 3) {
                    Button3.Content    = Button_Contents[2];
                    Button3.Visibility = Visibility.Visible;
                }
            }
            // IKONA V DIALOG BOXU
            var systemicon = GetSystemIcon(icon);
            DialogImage.Source = ToImageSource(systemicon);
            // Reset before showing so OnClosing can tell a title-bar close from a button press
            // when the instance is reused.
            m_DialogReturn     = WPFMessageBoxDialogReturn.None;
            Title              = WindowTitle;

            // Unlike ShowSaveDiscardDialog, this does not touch ShowCancelButton, so the caller's
            // setting decides the caption buttons.
            m_SecondButtonIsSaveAs = useSecondButtonLikeSaveAs;
            m_FilePath             = FilePath;

            // The result is in m_DialogReturn and, for save-as, m_FilePath; the returned bool? is
            // not set by any button handler.
            return ShowDialog();
        }
        #endregion

        #region Event handlers
        /// <summary>
        ///     Zpráva vytvořená stačítkem 1.
        /// </summary>
        /// <param name="sender">
        ///     Objekt, který volá tuto událost.
        /// </param>
        /// <param name="e">
        ///     Argumenty události routující.
        /// </param>
        private void Button1_Click(object sender, RoutedEventArgs e) {
            m_DialogReturn = WPFMessageBoxDialogReturn.Button1;
            Close();
        }

        /// <summary>
        ///     Zpráva vytvořená stačítkem 2.
        /// </summary>
        /// <param name="sender">
        ///     Objekt, který volá tuto událost.
        /// </param>
        /// <param name="e">
        ///     Argumenty události routující.
        /// </param>
        private void Button2_Click(object sender, RoutedEventArgs e) {
            m_DialogReturn = WPFMessageBoxDialogReturn.Button2;
            if (m_SecondButtonIsSaveAs == true) {
                // The picker is Windows Forms, started with the given path and filtered to .xml
                // files.
                var sfd = new SaveFileDialog();
                sfd.FileName   = m_FilePath;
                sfd.DefaultExt = ".xml";
                sfd.Filter     = "xml|*.xml";
                // Only a confirmed path is stored and closes the dialog; cancelling the picker
                // keeps the message box open.
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    m_FilePath = sfd.FileName;
                    Close();
                    return;
                }
                // Reset so a later title-bar close is reported as Close rather than Button2.
                m_DialogReturn = WPFMessageBoxDialogReturn.None;
                return;
            }
            Close();
        }

        /// <summary>
        ///     Zpráva vytvořená stačítkem 3.
        /// </summary>
        /// <param name="sender">
        ///     Objekt, který volá tuto událost.
        /// </param>
        /// <param name="e">
        ///     Argumenty události routující.
        /// </param>
        private void Button3_Click(object sender, RoutedEventArgs e) {
            m_DialogReturn = WPFMessageBoxDialogReturn.Button3;
            Close();
        }
        #endregion
    }
}
