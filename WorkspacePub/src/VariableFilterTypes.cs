/*
 * Lists which variable kinds a filter admits; each member carries a display label in its
 * Description attribute.
 */
using System.ComponentModel;

namespace WorkspacePub
{
    public enum VariableFilterTypes
    {
        [Description("All Variables")] AllTypes,
        [Description("Categorical Variables")] CategoricalOnly,
        [Description("Continuous Variables")] ContinuousOnly,
        [Description("Ordinal Variables")] OrdinalOnly
    }

}
