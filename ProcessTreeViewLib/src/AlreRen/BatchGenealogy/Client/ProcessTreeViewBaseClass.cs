/*
 * An empty UserControl base class with only a parameterless constructor.
 */
namespace AlreRen.BatchGenealogy.Client
{
    public class ProcessTreeViewBaseClass : System.Windows.Controls.UserControl
    {
        public ProcessTreeViewBaseClass() { }
    }
}
