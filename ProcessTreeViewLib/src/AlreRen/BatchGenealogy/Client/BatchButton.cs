/*
 * Shows one Batch as a WPF button whose caption is the unit operation plus the first item's user
 * id, and raises DoubleClick when two clicks land within 300 ms. Create builds the instance from
 * whatever type ButtonType holds and then calls the virtual FinishCreate, so a subclass can change
 * the template or setup. The Click and MouseLeftButtonDown handlers share the last click time and
 * the first-click flag. The mouse handler also requires the second press to fall within 4 units of
 * the first on each axis.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace AlreRen.BatchGenealogy.Client {
    public class BatchButton : Button
    {
        public const double DefButtonWidth = 150;
        public const double DefButtonHeight = 75;

        #region Fields

        /// <summary>
        /// Create builds this type, so a replacement must derive from BatchButton and have a public
        /// parameterless constructor, or the cast or Activator.CreateInstance fails.
        /// </summary>
        static public Type _ButtonType = typeof(BatchButton);

        private DateTime _lastClickTime = DateTime.Now;
        
        /// <summary>
        /// False until a first click is recorded, and cleared after each second click, so a third
        /// quick click starts a new pair instead of firing again.
        /// </summary>
        private bool _bFirstClickDone;
        /// <summary>
        /// First press position in the button's own coordinates, used only by the mouse handler's
        /// distance check.
        /// </summary>
        private Point _lastClickPoint;

        #endregion

        #region Properties
        public Batch Batch { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// FinishCreate calls this; calling it again subscribes both handlers a second time.
        /// </summary>
        public void EnableDoubleClick()
        {
            MouseLeftButtonDown += new MouseButtonEventHandler(BatchButton_MouseLeftButtonDown);
            Click += new RoutedEventHandler(BatchButton_Click);
        }

        private void BatchButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime now = DateTime.Now;
            // Example: clicks at 0 ms and 250 ms give 250 ≤ 300 with the flag set, so DoubleClick
            // fires; a second click at 350 ms is instead recorded as a new first click.
            double timeElapsedMs = (now - _lastClickTime).TotalMilliseconds;

            if ( (timeElapsedMs > 300) || !_bFirstClickDone )
            {
                // this is the first click of what may or may not be a double-click?
                _bFirstClickDone = true;
                _lastClickTime = now;
            }
            else
            {
                // Second click of the double-click?
                OnDoubleClick(e);
                _bFirstClickDone = false;
            }
        }

        private void BatchButton_MouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            UIElement element = (sender as UIElement);
            DateTime now = DateTime.Now;
            double timeElapsedMs = (now - _lastClickTime).TotalMilliseconds;

            if ((timeElapsedMs > 300) || !_bFirstClickDone)
            {
                // this is the first click of what may or may not be a double-click?
                _lastClickPoint = e.GetPosition(element);
                _bFirstClickDone = true;
                _lastClickTime = now;
            }
            else
            {
                // Second click of the double-click?
                Point currentClickPoint = e.GetPosition(element);

                // Example: a first press at (10,10) and a second at (13,12) count as a
                // double-click, but (14,10) does not; the flag is still cleared, so the next press
                // starts a new pair.
                if ((Math.Abs(_lastClickPoint.X - currentClickPoint.X) < 4)
                 && (Math.Abs(_lastClickPoint.Y - currentClickPoint.Y) < 4))
                {
                    // Second click of a double-click lurks inside this block.
                    e.Handled = true;
                    OnDoubleClick(e);
                }

                _bFirstClickDone = false;
            }
        }

        static public BatchButton Create(Batch batch, DiagramLogic logic)
        {
            // ButtonType is read at call time, so changing it affects only buttons created
            // afterwards.
            BatchButton bb = (BatchButton)Activator.CreateInstance(BatchButton.ButtonType);
            bb.FinishCreate(batch, logic);
            return bb;
        }

        /// <summary>
        /// This method is used by instantiation.
        /// </summary>
        protected virtual void FinishCreate(Batch batch, DiagramLogic logic)
        {
            Batch = batch;
            // Must follow the Batch assignment because the caption reads Batch.UnitOperation and
            // Batch.BatchItems.
            Content = GetContentCaption();
            HorizontalAlignment = HorizontalAlignment.Left;
            VerticalAlignment = VerticalAlignment.Top;

            UpdateTemplate(logic);
            EnableDoubleClick();
        }

        protected virtual void UpdateTemplate(DiagramLogic logic)
        {
            String strTemplateKey = "DefaultStyle";
            ControlTemplate ct;
            // If no "DefaultStyle" template is found from the root element, the button keeps its
            // existing template.
            if (FrameworkExtensions.TryFindResource(FrameworkExtensions.RootElement, strTemplateKey, out ct))
            {
                Template = ct;
            }
        }

        /// <summary>
        /// Needed to create properly typed instance.
        /// </summary>
        public static Type ButtonType { get { return _ButtonType; } set { _ButtonType = value; } }

        private string GetContentCaption()
        {
            // Example: UnitOperation "Mix" with items "B1" and "B2" gives "Mix\nB1"; with no items
            // the caption is just "Mix".
            StringBuilder sb = new StringBuilder(Batch.UnitOperation);
            foreach (BatchItem bi in Batch.BatchItems)
            {
                sb.Append("\n");
                sb.Append(bi.UserDefinedBatchId);

                break; // first one only!
            }
            return sb.ToString();
        }

        /// <summary>
        /// Unlike the caption, this lists every item, so the same batch gives "Mix\nB1\nB2".
        /// </summary>
        public string TooltipText
        {
            get
            {
                StringBuilder sb = new StringBuilder(Batch.UnitOperation);

                foreach (BatchItem bi in Batch.BatchItems)
                {
                    sb.Append("\n");
                    sb.Append(bi.UserDefinedBatchId);
                }
                return sb.ToString();
            }
        }

        #endregion

        #region Events
        public event EventHandler DoubleClick;

        /// <summary>
        /// Passes this button as sender and the original routed event args through unchanged.
        /// </summary>
        private void OnDoubleClick(EventArgs e)
        {
            DoubleClick(this, e);
        }

        #endregion
    }
}
