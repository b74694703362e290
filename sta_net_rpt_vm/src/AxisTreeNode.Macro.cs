namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// AxisTreeNode's part of ISVBSerialization (its other piece names the interface): a plain
    /// node has no macro variable of its own and writes its children; VariableAxisTreeNode
    /// overrides both.
    /// </summary>
    public partial class AxisTreeNode
    {
        public virtual string ObjectName
        {
            get { return null; }
        }

        public virtual void Macro(MacroBuilder mac, string parentobject, object parameters, object returnvalues)
        {
            MacroChildNodes(mac, parentobject);
        }
    }
}
