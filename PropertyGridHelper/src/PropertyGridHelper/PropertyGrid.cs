/*
 * Extends the toolkit's property grid with add, edit and delete buttons taken from its template.
 * OnApplyTemplate finds the buttons by name and wires their clicks to private handlers. Those
 * handlers forward to the caller-supplied delegates only while ShowPropertyDefOptions is true.
 * CollapseButtons may be called before the template exists; it then sets a flag, and the Loaded
 * handler hooked in the constructor collapses the buttons later.
 */
namespace PropertyGridHelper
{
    using System.Windows;
    using System.Windows.Controls;
    using Xceed.Wpf.Toolkit.PropertyGrid;

    public class PropertyGrid : Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid
    {
        /// <summary>
        /// Each button stays null until the template is applied, and also when the template lacks
        /// the named part.
        /// </summary>
        private Button m_AddButton = null, m_EditButton = null, m_DeleteButton = null;
        /// <summary>
        /// Set when CollapseButtons runs before the buttons exist; read on Loaded.
        /// </summary>
        private bool m_bCollapseAtCreate = false;

        /// <summary>
        /// Same signature as RoutedEventHandler, so a caller can pass an ordinary click handler.
        /// </summary>
        public delegate void ButtonClickHandler(object sender, RoutedEventArgs e);

        private ButtonClickHandler m_AddButtonClickHandler = null;
        private ButtonClickHandler m_EditButtonClickHandler = null;
        private ButtonClickHandler m_DeleteButtonClickHandler = null;

        public static readonly DependencyProperty ShowPropertyDefOptionsProperty;

        static PropertyGrid()
        {
            // Defaults to true, so button clicks are forwarded unless a caller turns this off.
            ShowPropertyDefOptionsProperty = DependencyProperty.Register("ShowPropertyDefOptions", typeof(bool), typeof(PropertyGrid), new PropertyMetadata(true));
            // Makes WPF look for a style keyed to this type rather than to the toolkit's base
            // type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PropertyGrid), new FrameworkPropertyMetadata(typeof(PropertyGrid)));
        }

        public PropertyGrid()
            : base()
        {
            this.FilterWatermark = PropertyGridHelperResources.FilterWatermarkLabel;
            // Used to carry out a collapse that was requested before the buttons existed.
            base.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(PropertyGridLoaded));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Each button is looked up only while its field is null, so each Click handler is
            // attached at most once.
            if (m_AddButton == null)
            {
                m_AddButton = base.GetTemplateChild("propDefAddButton") as Button;
                if (m_AddButton != null)
                {
                    m_AddButton.Click += new RoutedEventHandler(m_AddButton_Click);
                }
            }
            if (m_EditButton == null)
            {
                m_EditButton = base.GetTemplateChild("propDefEditButton") as Button;
                if (m_EditButton != null)
                {
                    m_EditButton.Click += new RoutedEventHandler(m_EditButton_Click);
                }
            }
            if (m_DeleteButton == null)
            {
                m_DeleteButton = base.GetTemplateChild("propDefDeleteButton") as Button;
                if (m_DeleteButton != null)
                {
                    m_DeleteButton.Click += new RoutedEventHandler(m_DeleteButton_Click);
                }
            }
        }

        /// <summary>
        /// Has no effect until the template has supplied the add button.
        /// </summary>
        public void ShowButtons()
        {
            if (m_AddButton != null)
            {
                m_AddButton.Visibility = Visibility.Visible;
                m_EditButton.Visibility = Visibility.Visible;
                m_DeleteButton.Visibility = Visibility.Visible;
            }
        }

        public void CollapseButtons()
        {
            // If the add button is not there yet, the request is remembered and carried out in
            // PropertyGridLoaded.
            if (m_AddButton != null)
            {
                m_AddButton.Visibility = Visibility.Collapsed;
                m_EditButton.Visibility = Visibility.Collapsed;
                m_DeleteButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                m_bCollapseAtCreate = true;
            }
        }

        private void PropertyGridLoaded(object sender, RoutedEventArgs e)
        {
            if (m_bCollapseAtCreate == true)
            {
                CollapseButtons();
            }
        }

        void m_DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Clicks are dropped while ShowPropertyDefOptions is false or no handler is set;
            // sender is the clicked button.
            if (this.ShowPropertyDefOptions)
            {
                if (DeleteButtonClickHandler != null)
                {
                    this.DeleteButtonClickHandler(sender, e);
                }
            }
        }

        void m_EditButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.ShowPropertyDefOptions)
            {
                if (EditButtonClickHandler != null)
                {
                    this.EditButtonClickHandler(sender, e);
                }
            }
        }

        void m_AddButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.ShowPropertyDefOptions)
            {
                if (AddButtonClickHandler != null)
                {
                    this.AddButtonClickHandler(sender, e);
                }
            }
        }

        /// <summary>
        /// Holds a single delegate; assigning replaces any previous handler rather than adding to
        /// it.
        /// </summary>
        public ButtonClickHandler AddButtonClickHandler
        {
            get
            {
                return m_AddButtonClickHandler;
            }
            set
            {
                m_AddButtonClickHandler = value;
            }
        }

        public ButtonClickHandler EditButtonClickHandler
        {
            get
            {
                return m_EditButtonClickHandler;
            }
            set
            {
                m_EditButtonClickHandler = value;
            }
        }

        public ButtonClickHandler DeleteButtonClickHandler
        {
            get
            {
                return m_DeleteButtonClickHandler;
            }
            set
            {
                m_DeleteButtonClickHandler = value;
            }
        }

        public bool ShowPropertyDefOptions
        {
            get
            {
                return (bool)GetValue(ShowPropertyDefOptionsProperty);
            }
            set
            {
                SetValue(ShowPropertyDefOptionsProperty, value);
            }
        }
    }
}
