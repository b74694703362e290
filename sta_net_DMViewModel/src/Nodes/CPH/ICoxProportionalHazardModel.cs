/*
 * Handler contract for the Cox node's parameter dialog. Most methods take a sender and EventArgs,
 * matching System.EventHandler, so they can be subscribed directly. The two Specify methods take
 * ViewModelEventArgs instead, and two helpers return a design-effect count and a macro string from
 * text input.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
	/// <summary>
	/// ComVisible(false) keeps this interface out of the COM type library, so only managed code
	/// calls through it.
	/// </summary>
	[ComVisible(false)]
	public interface ICoxProportionalHazardModel
	{
		void _Parameters__FactorCodesSelection(Object sender, System.EventArgs e);
		
		void _Parameters__CustomizeDesignSelection(Object sender, System.EventArgs e);

		void _Parameters__StrataCodesSelection(Object sender, System.EventArgs e);

		void _Parameters__ExpressionsSelection(Object sender, System.EventArgs e);

		void _Parameters__SetReferenceCategorySelection(Object sender, System.EventArgs e);

		void _Parameters__SubjectSelection(Object sender, System.EventArgs e);

		void _Parameters__OpenDataFileSelection(Object sender, System.EventArgs e);

		void _Parameters__EditStartValuesSelection(Object sender, System.EventArgs e);

		void _Parameters__SelectGroup1CodeSelection(Object sender, System.EventArgs e);

		void _Parameters__SelectGroup2CodeSelection(Object sender, System.EventArgs e);

		void SpecifyLinearCombination(Object val, ViewModelEventArgs viewModelEventArgs);

		void SpecifyCovariateValues(Object val, ViewModelEventArgs viewModelEventArgs);

		int GetNumOfDesignEffects( string designEffectStr );

		string GenerateMacroString(string valueStr);

		void _Parameters__SaveResidualsAndPredictedValues(Object sender, System.EventArgs e);
	}
}
