// The tests point the enterprise stand-in at their own databases through the process's environment
// (ENTERPRISE_STANDIN_DIR), so they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
