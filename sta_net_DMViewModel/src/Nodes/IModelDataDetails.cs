/*
 * Read-only details of one model: name, file path, dependent variable, model type and PMML text.
 * Only PMML4_2 is also settable.
 */
using System;


using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
    [Guid("c9e2a52e-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IModelDataDetails 
	{
		string Name { get; }
		string FilePath { get;  }
		string DependentVariableName{ get; }
		EnumModelType TypeOfModel { get; }
		string PMML { get; }
		string PMML4_2 { get; set; }
	}

}
