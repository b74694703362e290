namespace STASimulationAndRisk {
	
	/// <summary>
	/// Constants for enum SRAOptions; same values as __MIDL___MIDL_itf_SimulationAndRisk_0000_0000_0001.
	/// </summary>
	public enum SRAOptions {
		scSRAFitDistribution = 0,
		scSRARunSimulation = 1,
		scSRADesignSimulation = 2,
		scSRASimulationProfiler = 3,
		// names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
		FitDistribution = scSRAFitDistribution,
		SRAOptionsDesignSimulation = scSRADesignSimulation,
		SimulationFromDistribution = 6,
	}
}
