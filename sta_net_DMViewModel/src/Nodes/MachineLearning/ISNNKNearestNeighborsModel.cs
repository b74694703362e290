/*
 * Declares model operations hidden from COM: a validation message, resetting or generating
 * data-specific settings from specs and results, and an EventHandler-shaped save handler.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
	[ComVisible(false)]
	public interface ISNNKNearestNeighborsModel
	{
		void ShowUsePreviousVariableSelectionValidationMessage();
		void ResetDataSpecificOnVars(SNNKNearestNeighborsSpecs specs, SNNKNearestNeighborsResults results);
		void GenerateDataSpecificOnVars(SNNKNearestNeighborsSpecs specs, SNNKNearestNeighborsResults results);
		void _Parameters_SavePredictionsAndResiduals(object sender, EventArgs e);
	}
}
