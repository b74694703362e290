/*
 * Adds an attached IsEnabled flag for WPF Selector controls that links a selector to its
 * ItemsSource when that source is an IMultiSelectCollectionView. Setting the flag to true
 * registers the selector with the view through AddControl, and setting it to false unregisters it
 * through RemoveControl. While the flag is on, a change of ItemsSource moves the selector from the
 * old view to the new one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public static class MultiSelect
    {
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached(
              "IsEnabled",
              typeof(bool),
              typeof(MultiSelect),
              new UIPropertyMetadata(
                false, new PropertyChangedCallback(IsEnabledChanged)));

        /// <summary>
        /// The metadata override applies to every Selector, so ItemsSourceChanged also runs for
        /// selectors that never set the flag; the callback checks the flag itself.
        /// </summary>
        static MultiSelect()
        {
            Selector.ItemsSourceProperty.OverrideMetadata(
              typeof(Selector),
              new FrameworkPropertyMetadata(
                new PropertyChangedCallback(ItemsSourceChanged)));
        }

        public static bool GetIsEnabled(Selector target)
        {
            return (bool)target.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(Selector target, bool value)
        {
            target.SetValue(IsEnabledProperty, value);
        }

        private static void IsEnabledChanged(
          object sender,
          DependencyPropertyChangedEventArgs e)
        {
            Selector selector = sender as Selector;
            IMultiSelectCollectionView view =
              selector.ItemsSource as IMultiSelectCollectionView;

            if (selector != null && view != null)
            {
                // Sources that do not implement IMultiSelectCollectionView are skipped, so the
                // flag has no effect on them.
                if ((bool)e.NewValue)
                {
                    view.AddControl(selector);
                }
                else
                {
                    view.RemoveControl(selector);
                }
            }
        }

        private static void ItemsSourceChanged(
          object sender,
          DependencyPropertyChangedEventArgs e)
        {
            Selector selector = sender as Selector;

            if (GetIsEnabled(selector))
            {
                IMultiSelectCollectionView oldValue =
                  e.OldValue as IMultiSelectCollectionView;
                IMultiSelectCollectionView newValue =
                  e.NewValue as IMultiSelectCollectionView;

                // The selector is removed from the old view before it is added to the new one, so
                // the old view stops tracking it.
                if (oldValue != null)
                {
                    oldValue.RemoveControl(selector);
                }

                if (newValue != null)
                {
                    newValue.AddControl(selector);
                }
            }
        }
    }// MultiSelect
}
