/*
 * Event arguments that carry a view model as an untyped object, which handlers cast back to its
 * concrete type.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    [ComVisible(false)]
    public class ViewModelEventArgs : EventArgs
    {
        public Object Parameters { get; set; }

        public ViewModelEventArgs(Object viewmodel)
        {
            Parameters = viewmodel;
        }
    }
}
