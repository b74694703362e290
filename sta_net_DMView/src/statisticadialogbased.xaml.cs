/*
 * Window code-behind whose constructor builds the XAML content. If that throws, the error is shown
 * in a message box instead of being passed up.
 */
using AMS_DataMiner.View.UIUtilities;
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for STATISTICADialogBased.xaml
    /// </summary>
    public partial class STATISTICADialogBased : WindowBaseForNode
    {
        public STATISTICADialogBased()
        {
            try
            {
                InitializeComponent();

            }
            catch (Exception e)
            {
                // Shows the first inner exception's message if there is one, otherwise the
                // exception's own. Construction then completes, possibly with partially built
                // content.
                System.Windows.Forms.MessageBox.Show((e.InnerException ?? e).Message);
            }
        }
    }
}
