/*
 * Declares three COM interfaces: read access to a laid-out table's statistics, cell bounds and
 * levels; a variable descriptor that accepts level codes; and the node contract shared by the axis
 * trees.
 */
using System;
using System.Runtime.InteropServices;
using MB = STABasicStatistics.BasicStatisticsIdentifier;


namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	[Guid("c9e2c3c9-3d45-11d4-9ff4-00c04fa0d540")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface IReportingTableMetadata
	{
		/// <summary>
		/// RelativeTo defaults to None, so late-bound callers may leave it out and get the
		/// statistic without a relative base.
		/// </summary>
		double GetStatistic(Object VarIdent, MB StatID, RelativeStatistics RelativeTo = RelativeStatistics.None);
		int FirstRow { get; }
		int LastRow { get; }
		int FirstColumn { get; }
		int LastColumn { get; }
		/// <summary>
		/// VarIdent is an object so COM callers can pass any variant; these three members give the
		/// class, numeric code and label of that variable's level.
		/// </summary>
		LevelClassCode LevelClass(Object VarIdent);
		double LevelValue(Object VarIdent);
		string LevelString(Object VarIdent);
		VariableAxisTreeNode SigmaNode { get; }
		bool IsDummy { get; }
	}

	[Guid("c9e2c3c5-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface IVariableDescriptor
	{
		bool AllowUnknownLevels { get; set; }

		void AddLevel(double code, string label, bool include);
	}

	[Guid("c9e2c3c3-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface ITreeViewNode
	{
		/// <summary>
		/// Members marked ComVisible(false) stay off the COM surface, keeping the generic
		/// collection and Visitor types away from COM clients.
		/// </summary>
		[ComVisible(false)]
		System.Collections.ObjectModel.ObservableCollection<ITreeViewNode> ChildNodes { get; }

		[ComVisible (false)]
		void PreOrderVisit(Visitor v);
		void Drop(Object parameters);			//drop to a new node
		void Delete(Object parameters);
		string Name { get; set; }
		
		/// <summary>
		/// Both optional parameters default to a plain add: not dropped, and from no axis.
		/// </summary>
		[ComVisible(false)]
		void AddNode(ITreeViewNode itvn, bool isDropped = false, AxisTreeType AxisDroppedFrom = AxisTreeType.None);
		string ImageSource { get; }					//what image is to be displayed near node
		ITreeViewNode Parent { get; }				//what's the parent node

		AlreRen.STATISTICA.NET.Include.Command.RelayCommand DeleteNode { get; }		
		
		void Initialize(ITreeViewNode parent);
        void MoveNode(VariableAxisTreeNode nodeSrc, VariableAxisTreeNode nodeDest);
    }
}
