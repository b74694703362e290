/*
 * Backs a dialog that assigns variables to numbered blocks. DisplayVariableBlockList is one row,
 * holding a selection flag, the variable's name and type, and its block number; each property
 * raises a property-change notification when set. SpecsVariableBlocksDialog holds the rows, the
 * block number to apply next and a validation message. Apply writes that number into each selected
 * row and checks the whole list after every write. A failed check puts the row back, shows the
 * message and starts a timer that clears the message after five seconds.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Collections.ObjectModel;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows.Threading;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
	/// --------------------------------------------------------------------
	/// <summary>
	/// DisplayVariableBlockList class
	/// </summary>
	/// -------------------------------------------------------------------- 
	[ComVisible(true)]
	[Guid("c9e2a236-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class DisplayVariableBlockList : ViewModelBase
	{
		/// --------------------------------------------------------------------
		/// <summary>
		/// IsSelected
		/// </summary>
		/// --------------------------------------------------------------------
		bool m_bIsSelected;
		/// <summary>
		/// Apply reads this flag to decide which rows receive the current block number.
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return m_bIsSelected;
			}
			set
			{
				m_bIsSelected = value;
				OnPropertyChanged("IsSelected");

			}
		}
		/// --------------------------------------------------------------------
		/// <summary>
		/// VarName
		/// </summary>
		/// --------------------------------------------------------------------
		string m_sVarName;
		public string VarName
		{
			get
			{
				return m_sVarName;
			}
			set
			{
				m_sVarName = value;
				OnPropertyChanged("VarName");

			}
		}
		/// --------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the type of the variable.
		/// </summary>
		/// --------------------------------------------------------------------
		string m_sVarType;
		public string VarType
		{
			get
			{
				return m_sVarType;
			}
			set
			{
				m_sVarType = value;
				OnPropertyChanged("VarType");

			}
		}
		/// --------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the block value.
		/// </summary>
		/// --------------------------------------------------------------------
		int m_iBlock;
		/// <summary>
		/// Validation never treats a block of zero or below as a conflict; only positive blocks are
		/// compared.
		/// </summary>
		public int Block
		{
			get
			{
				return m_iBlock;
			}
			set
			{
				m_iBlock = value;
				OnPropertyChanged("Block");

			}
		}
	}

	/// --------------------------------------------------------------------
	/// <summary>
	/// SpecsVariableBlocksDialog class
	/// </summary>
	/// -------------------------------------------------------------------- 
	public class SpecsVariableBlocksDialog : ViewModelBase
	{

		/// --------------------------------------------------------------------
		ObservableCollection<DisplayVariableBlockList> m_oVariableBlockList = new ObservableCollection<DisplayVariableBlockList>();

		/// --------------------------------------------------------------------
		/// <summary>
		/// VariableBlockList
		/// </summary>
		/// --------------------------------------------------------------------
		public ObservableCollection<DisplayVariableBlockList> VariableBlockList
		{
			// The collection instance is created once and has no setter, so rows are added and
			// removed in place rather than by replacing the list.
			get
			{
				return m_oVariableBlockList;
			}
		}

		/// --------------------------------------------------------------------
		int m_iBlockValueToApply = 1;

		/// --------------------------------------------------------------------
		int m_iBlockValueToApplyMax;
		/// --------------------------------------------------------------------
		/// <summary>
		/// BlockValueToApplyMax
		/// </summary>
		/// --------------------------------------------------------------------
		public int BlockValueToApplyMax 
		{
			// Nothing in this class reads the maximum; it is only stored and announced to bound
			// views.
			get 
			{
				return m_iBlockValueToApplyMax;
			}
			set
			{
				m_iBlockValueToApplyMax = value;
				OnPropertyChanged("BlockValueToApplyMax");
			}
		}
		/// --------------------------------------------------------------------
		/// <summary>
		/// BlockValueToApply
		/// </summary>
		/// --------------------------------------------------------------------
		public int BlockValueToApply
		{
			get
			{
				// Starts at 1 and goes up by one after each Apply on a non-empty list.
				return m_iBlockValueToApply;
			}
			set
			{
				m_iBlockValueToApply = value;
				OnPropertyChanged("BlockValueToApply");
			}
		}
		
		/// --------------------------------------------------------------------
		/// <summary>
		/// The apply command.
		/// </summary>
		/// --------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public RelayCommand ApplyCmd { get; private set; }

		string m_sValidationMsg;
		/// --------------------------------------------------------------------
		/// <summary>
		/// ValidationMsg
		/// </summary>
		/// --------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public string ValidationMsg
		{
			get
			{
				return m_sValidationMsg;
			}
			set
			{
				m_sValidationMsg = value;
				OnPropertyChanged("ValidationMsg");
				// ShowValidationMsg is computed from this field, so its change is announced
				// together with the message.
				OnPropertyChanged("ShowValidationMsg");
			}
		}
		/// --------------------------------------------------------------------
		/// <summary>
		/// ShowValidationMsg
		/// </summary>
		/// --------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public Visibility ShowValidationMsg
		{
			get
			{
				// A null or empty message collapses the message area; any other text makes it
				// visible.
				if (string.IsNullOrEmpty(this.m_sValidationMsg))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// ValidateVariableBlocks
		/// </summary>
		/// --------------------------------------------------------------------
		private bool ValidateVariableBlocks(ObservableCollection<DisplayVariableBlockList> variableBlocks)
		{
			bool bValidated = true;
			// -1 marks that no dependent row has been seen yet, and it can never equal a positive
			// block.
			int iDependentBlock = -1;
			foreach( DisplayVariableBlockList displayVariableBlockList in variableBlocks)
			{
				// Rows are checked in list order. A continuous dependent row sets the block to
				// guard, and a later dependent row replaces it, so only rows after a dependent row
				// are compared with its block.
				if (displayVariableBlockList.VarType == Support.Resource.ID_CONTINUOUS_DEPENDENT1)
				{
					iDependentBlock = displayVariableBlockList.Block;
				}
				else if (iDependentBlock > 0 && displayVariableBlockList.Block > 0 && displayVariableBlockList.Block == iDependentBlock)
				{
					// Conflict case: a non-dependent row shares the positive block of the
					// dependent row before it, for example a dependent row in block 2 followed by
					// another row in block 2. The message is formatted with that block number.
					bValidated = false;
					ValidationMsg = string.Format(Support.Resource.ERR_PLSPCANIPALS_VARBLOCK_VALIDATIONMSG, displayVariableBlockList.Block);
					
					DispatcherTimer oValidationMsgTimer = new DispatcherTimer();
					//5 seconds
					oValidationMsgTimer.Interval = new TimeSpan(5 * TimeSpan.TicksPerMillisecond * 1000);
					// The interval works out to 5 × 10,000 ticks per millisecond × 1,000 =
					// 50,000,000 ticks. The handler clears the message and stops its own timer, so
					// it fires only once.
					oValidationMsgTimer.Tick += (sender, args) => { ValidationMsg = null; oValidationMsgTimer.Stop(); };
					oValidationMsgTimer.Start();
					// Only the first conflict is reported; the remaining rows are not checked.
					break;
				}
			}
			return bValidated;
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// Apply
		/// </summary>
		/// --------------------------------------------------------------------
		public void Apply(Object val)
		{
			if (VariableBlockList != null && VariableBlockList.Count > 0)
			{
				// Rows are handled one at a time, so a failing row can be put back without undoing
				// rows already changed.
				for(int iIndex = 0; iIndex < VariableBlockList.Count; iIndex++)
				{
					if (VariableBlockList[iIndex].IsSelected)
					{
						var oldBlock = this.VariableBlockList[iIndex].Block;
						this.VariableBlockList[iIndex].Block = BlockValueToApply;

						// The whole list is validated after each single write, so rows given the
						// new block earlier in this same call are part of the check.
						if (!ValidateVariableBlocks(this.VariableBlockList))
						{
							// The conflicting row gets its old block back and the loop stops.
							// Later selected rows stay unchanged, while earlier ones keep the new
							// block.
							this.VariableBlockList[iIndex].Block = oldBlock;
							break;
						}
					}
				}
				// Raised even when a row was rejected. With BlockValueToApply at 1, a call assigns
				// block 1 and leaves 2 for the next call; an empty list leaves the value
				// unchanged.
				BlockValueToApply++;
			}
		}

		/// -------------------------------------------------------------------- 
		/// <summary>
		/// SpecsVariableBlocksDialog constructor.
		/// </summary>
		/// -------------------------------------------------------------------- 
		public SpecsVariableBlocksDialog()
		{
			// Bound here, so the Apply button works as soon as the object exists, with no separate
			// wiring step.
			this.ApplyCmd = new RelayCommand(this.Apply);
		}
	}
}
