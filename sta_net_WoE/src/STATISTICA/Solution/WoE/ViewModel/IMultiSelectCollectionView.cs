/*
 * Lets WPF Selector controls be attached to and detached from a collection view.
 */
using System.Windows.Controls.Primitives;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public interface IMultiSelectCollectionView
    {
        void AddControl(Selector selector);
        void RemoveControl(Selector selector);
    }
}
