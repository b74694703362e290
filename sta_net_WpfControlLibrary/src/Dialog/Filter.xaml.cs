using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AlreRen.WpfControlLibrary.Dialog {
    /// <summary>
    ///     Základní třída pro práci s filtrováním a hledáním.
    /// </summary>
    public partial class Filter : Popup {
        #region Attributes
        /// <summary>
        ///     Hodnota minimální šířky pro uživatelské zobrazení filtru.
        /// </summary>
        private readonly double dPopupMinWidth = 228;

        /// <summary>
        ///     Hodnota maximální šířky pro uživatelské zobrazení filtru.
        /// </summary>
        private readonly double dPopupMaxWidth = 500;

        /// <summary>
        ///     Hodnota minimální výšky pro uživatelské zobrazení filtru.
        /// </summary>
        private readonly double dPopupMinHeight = 200;

        /// <summary>
        ///     Hodnota maximální výšky pro uživatelské zobrazení filtru.
        /// </summary>
        private readonly double dPopupMaxHeight = 650;
        #endregion

        #region Constructor & Destructor
        /// <summary>
        ///     Univerzální kontruktor filtru.
        /// </summary>
        public Filter() {
            InitializeComponent();
        }
        #endregion

        #region Help methods
        /// <summary>
        ///     Metoda zaznamenaný začátek události "po začátku přetahování".
        /// </summary>
        /// <param name="sender">
        ///     Zdroj události, která tuto metodu volá.
        /// </param>
        /// <param name="e">
        ///     Data, která jsou pro tuto událost příznačně - argumenty události.
        /// </param>
        private void onDragStarted(object sender, DragStartedEventArgs e) {
            ((Thumb)sender).Cursor = System.Windows.Input.Cursors.Hand;
        }

        /// <summary>
        ///     Metoda zaznamenávající průběh přetahování a měnící velikost filtru v povolených mezích.
        /// </summary>
        /// <param name="sender">
        ///     Zdroj události, která tuto metodu volá.
        /// </param>
        /// <param name="e">
        ///     Data, která jsou pro tuto událost příznačně - argumenty události.
        /// </param>
        private void onDragDelta(object sender, DragDeltaEventArgs e) {
            // The thumb reports drag offsets relative to the current size, so the new size is the
            // old size plus the change; dragging 30 px right from 228 gives 258.
            double dCurHeightWindow = Height + e.VerticalChange,
                   dCurWidthWindow  = Width + e.HorizontalChange;
            // A negative candidate means the drag overshot past the origin; the whole step is
            // ignored rather than clamped.
            if (dCurWidthWindow >= 0 && dCurHeightWindow >= 0) {
                // Out-of-range widths are not clamped to the limit; the old width is kept, so a
                // fast drag past 500 can leave the popup short of the maximum.
                Width  = (dCurWidthWindow >= dPopupMinWidth && dCurWidthWindow <= dPopupMaxWidth)
                          ? dCurWidthWindow
                          : Width;
                // Height is checked independently of width, so one axis can change while the other
                // stays; the allowed range is 200 to 650.
                Height = (dCurHeightWindow >= dPopupMinHeight && dCurHeightWindow <= dPopupMaxHeight)
                          ? dCurHeightWindow
                          : Height;
            }
        }

        /// <summary>
        ///     Metoda zaznamenaný konec události "po konci přetahování".
        /// </summary>
        /// <param name="sender">
        ///     Zdroj události, která tuto metodu volá.
        /// </param>
        /// <param name="e">
        ///     Data, která jsou pro tuto událost příznačně - argumenty události.
        /// </param>
        private void onDragCompleted(object sender, DragCompletedEventArgs e) {
            ((Thumb)sender).Cursor = null;
        }
        #endregion
    }
}
