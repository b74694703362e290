/*
 * Declares the view modes; LaunchTraceabilityMode is an alias with the same value as
 * UnitOperationMode.
 */
namespace ProcessDataExplorer.ViewModel
{
    public enum ModeEnum { UnitOperationMode, ProcessDataExplorerMode, LaunchTraceabilityMode = UnitOperationMode };
}
