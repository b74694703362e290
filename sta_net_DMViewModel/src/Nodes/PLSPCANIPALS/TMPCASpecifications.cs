/*
 * Specifications for the TMPCA node. They mark themselves through IsTMPCAAnalysis and add a
 * Validate check for stacked data.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
	// -----------------------------------------------------------------------
	/// <summary>
	/// TMPCASpecifications class
	/// </summary>
	// -----------------------------------------------------------------------
	[ComVisible(true)]
	[Guid("c9e2a247-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class TMPCASpecifications : PLSPCANIPALSSpecs, ITMPCASpecifications
	{
		//---------------------------------------------------------------------
		public override bool IsTMPCAAnalysis
		{
			get
			{
				return true;
			}
		}

		public override bool Validate()
		{
			// With stacked data, an exception asks the dialog to run event_SelectVariables instead
			// of closing when two things hold: the first variable string is null or its count is
			// above zero, and the fourth string is null or its count is zero. In every other case
			// Validate returns true.
			if (StackedData)
			{
				if (FirstVariableString == null || FirstVariablesCount > 0)
				{
					if (FourthVariableString == null || FourthVariablesCount == 0)
					{
						EventArgumentsForValidate oValidateOnOKException = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" };
						throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = oValidateOnOKException };
					}
				}
			}
			return true;
		}
	}

}
