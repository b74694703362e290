namespace STASimulationAndRisk {
	
	/// <summary>
	/// Constants for enum SRAOptions; same values as __MIDL___MIDL_itf_SimulationAndRisk_0000_0000_0001.
	/// </summary>
	public enum SRAOptions {
		scSRAFitDistribution = 0,
		scSRARunSimulation = 1,
		scSRADesignSimulation = 2,
		scSRASimulationProfiler = 3,
		// names used by sta_net_DMModel; values not confirmed by the type library
		FitDistribution = 4,
		SRAOptionsDesignSimulation = 5,
		SimulationFromDistribution = 6,
	}
}
