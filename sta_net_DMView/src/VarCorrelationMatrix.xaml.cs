/*
 * Code-behind for a window derived from WindowBaseForNode, whose OK and Cancel handlers close it
 * with a result.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

using System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Windows.Forms.VisualStyles;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for VarCorrelationMatrix.xaml
	/// </summary>
	public partial class VarCorrelationMatrix : WindowBaseForNode
	{
		public VarCorrelationMatrix()
		{
			InitializeComponent();
		}

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and becomes its return
            // value; on a window not shown modally, WPF throws InvalidOperationException.
            this.DialogResult = true;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = false;
        }

	}
}
