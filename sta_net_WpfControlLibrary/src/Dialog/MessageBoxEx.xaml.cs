using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace AlreRen.WpfControlLibrary.Dialog {
    /// <summary>
    ///     Controller třída řídící práci s <c>MessageBoxEx</c>.
    /// </summary>
    public partial class MessageBoxEx : Window {
        #region Constructor & Destructor
        /// <summary>
        ///     MessageBox otevírající model dialog s uživatelským rozhraním XAML, implementf znám z WindowsForm.
        /// </summary>
        /// <remarks>
        /// Konstruktor je uzavřený, s omezeným použitím, proto je v modifikátoru <c>private</c>.
        /// </remarks>
        private MessageBoxEx() {
            InitializeComponent();
        }
        #endregion

        #region Help Methods
        /// <summary>
        ///     Metoda sloužící k otevření, použití dialogu. Stejně funguje jako universální metoda
        ///     pro známé <c>MessageBoxExs</c> mnohost přetížení.
        /// </summary>
        /// <param name="vm">
        ///     Viewmodel filtrující <c>DataContext</c> pro <c>MessageBoxEx</c> okénko.
        /// </param>
        /// <returns>
        ///     Pokud nestane nic jiného, metoda vrací <c>MessageBoxResult.None</c>.
        /// </returns>
        private static MessageBoxResult Show(MessageBoxExViewModel vm) {
            // A new window is built per call and gets the view model as DataContext, so all button
            // and text bindings in the XAML resolve against it.
            MessageBoxEx reply = new MessageBoxEx {
                DataContext = vm
            };
            // The owner is set through the interop helper because the caller supplies a raw Win32
            // handle rather than a WPF Window; this lets CenterOwner place the box over a non-WPF
            // parent.
            var helper = new WindowInteropHelper(reply);
            // The view model defaults Handle to -1 but these overloads always pass the caller's
            // value, so whatever integer is given becomes the owner handle.
            helper.Owner = new IntPtr(vm.Handle);
            // ShowDialog returns true only when the command handler set DialogResult to true,
            // which happens only for a recognised button; closing via the title bar yields false.
            if (reply.ShowDialog() == true) {
                // Result is read only after the modal loop ends, so it holds the button pressed
                // last.
                return vm.Result;
            }
            // Closing without a button, or pressing an unrecognised one, reports None.
            return MessageBoxResult.None;
        }
        #endregion

        #region Overload methods

        /// <summary>
        ///     Spuštění <c>MessageBoxEx</c>.
        /// </summary>
        /// <param name="owner">
        ///     Vlastník <c>MessageBoxEx</c> formuláře.
        /// </param>
        /// <param name="text">
        ///     Text zobrazující se na formuláři.
        /// </param>
        /// <returns>
        ///     <c>Ukazatel</c> <c>MessageBoxResult</c> na OK.
        /// </returns>
        public static MessageBoxResult Show(int owner, string text) {
            // The view model defaults apply here: no title, OK button only, no icon.
            return Show(new MessageBoxExViewModel(owner, text));
        }

        /// <summary>
        ///     Spuštění <c>MessageBoxEx</c>.
        /// </summary>
        /// <param name="owner">
        ///     Vlastník <c>MessageBoxEx</c> formuláře.
        /// </param>
        /// <param name="text">
        ///     Text zobrazující se na formuláři.
        /// </param>
        /// <param name="caption">
        ///     Titulek formuláře.
        /// </param>
        /// <returns>
        ///     <c>Ukazatel</c> <c>MessageBoxResult</c> na OK.
        /// </returns>
        public static MessageBoxResult Show(int owner, string text, string caption) {
            return Show(new MessageBoxExViewModel(owner, text, caption));
        }

        /// <summary>
        ///     Spuštění <c>MessageBoxEx</c>.
        /// </summary>
        /// <param name="owner">
        ///     Vlastník <c>MessageBoxEx</c> formuláře.
        /// </param>
        /// <param name="text">
        ///     Text zobrazující se na formuláři.
        /// </param>
        /// <param name="caption">
        ///     Titulek formuláře.
        /// </param>
        /// <param name="buttons">
        ///     Struktura tlačítek, které vyjadřuje nutnost uživatelského rozhodnutí.
        /// </param>
        /// <returns>
        ///     <c>Ukazatel</c> <c>MessageBoxResult</c> na OK.
        /// </returns>
        public static MessageBoxResult Show(int owner, string text, string caption, MessageBoxButton buttons) {
            // The icon parameter is left at its default of None.
            return Show(new MessageBoxExViewModel(owner, text, caption, buttons));
        }
        /// <summary>
        ///     Spuštění <c>MessageBoxEx</c>.
        /// </summary>
        /// <param name="owner">
        ///     Vlastník <c>MessageBoxEx</c> formuláře.
        /// </param>
        /// <param name="text">
        ///     Text zobrazující se na formuláři.
        /// </param>
        /// <param name="caption">
        ///     Titulek formuláře.
        /// </param>
        /// <param name="buttons">
        ///     Struktura tlačítek, které vyjadřuje nutnost uživatelského rozhodnutí.
        /// </param>
        /// <param name="icon">
        ///     Ikona formuláře s příznačným dlášením uživateli.
        /// </param>
        /// <returns>
        ///     <c>Ukazatel</c> <c>MessageBoxResult</c> na OK.
        /// </returns>
        public static MessageBoxResult Show(int owner, string text, string caption, MessageBoxButton buttons, MessageBoxImage icon) {
            return Show(new MessageBoxExViewModel(owner, text, caption, buttons, icon));
        }
        #endregion
    }
}
