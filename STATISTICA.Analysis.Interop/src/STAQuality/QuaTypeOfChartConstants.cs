/*
 * Chart types for QuaStartup.TypeOfChart. With no explicit values, they are numbered from 0
 * (scQuaSixGraphWithXBarAndRChart) to 15 (scQuaPChart) in declaration order.
 */
namespace STAQuality
{
	public enum QuaTypeOfChartConstants
	{
		scQuaSixGraphWithXBarAndRChart,
		scQuaSixGraphWithXBarAndSChart,
		scQuaSixGraphWithXAndMRChart,
		scQuaXBarAndRChart,
		scQuaXBarAndSChart,
		scQuaMAAndRChart,
		scQuaMAAndSChart,
		scQuaEWMAAndRChart,
		scQuaEWMAAndSChart,
		scQuaIndividualsAndMRChart,
		scQuaCusumChart,
		scQuaParetoChart,
		scQuaCChart,
		scQuaUChart,
		scQuaNpChart,
		scQuaPChart
	}
}
