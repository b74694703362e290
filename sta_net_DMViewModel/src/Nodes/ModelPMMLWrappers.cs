/*
 * Adapts two sources to IModelDataDetails. ModelPMMLContainerWrapper reads PMML through a wrapped
 * PMMLContainer and lets its base class derive the name, dependent variable and model type from
 * that text. ModelDataDetailsContainerWrapper simply stores every detail as a plain property.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
	[Guid("c9e2a52c-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ModelPMMLContainerWrapper : ModelPMMLNameDetailBase, IModelDataDetails
	{
		public PMMLContainer PMMLContainer
		{
			get;
			set;
		}
		/// <summary>
		/// Returns null while no container is attached; the text can only be changed on the
		/// container itself, because this setter throws NotSupportedException.
		/// </summary>
		public override string PMML
		{
			get
			{
				if (PMMLContainer != null)
					return this.PMMLContainer.PMML;
				return null;
			}
			set
			{
				throw new NotSupportedException();
			}
		}
        public override string PMML4_2
        {
            get
            {
                if (PMMLContainer != null)
                    return this.PMMLContainer.PMML4_2;
                return null;
            }
            set
            {
                this.PMMLContainer.PMML4_2 = value;
            }
        }

	}

	[Guid("c9e2a52d-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ModelDataDetailsContainerWrapper : IModelDataDetails
	{
		/// <summary>
		/// Only the name and model type are set here; FilePath, DependentVariableName and both PMML
		/// strings stay null until assigned.
		/// </summary>
		public ModelDataDetailsContainerWrapper(string name, EnumModelType typeofvar)
		{
			Name = name;
			TypeOfModel = typeofvar;
		}
		public string Name
		{
			get;
			set;
		}
		public string FilePath
		{
			get;
			set;
		}
		public string DependentVariableName
		{
			get;
			set;
		}
		public EnumModelType TypeOfModel
		{
			get;
			set;
		}
		public string PMML
		{
			get;
			set;
		}
		public string PMML4_2
		{
			get;
			set;
		}
	}
}
