/*
 * A COM-visible WinForms control that hosts a wizard over a STATISTICA analysis. The host passes
 * in the application and analysis objects through properties and Analysis(), and passes model data
 * through InitializePMML(). The user then moves between five child panels that share this control
 * as their parent. The Back and Finish buttons forward to the current active panel, which calls
 * NextFinish or Back, and Navigate picks the next panel from SelectAction and m_CurrentPanel.
 * ReleaseAllComObjects drops the COM references and runs from both CloseObject and Dispose.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using STATISTICA_SPC;

namespace Monitor
{
	/// <summary>
	/// The fixed GUID and ProgId let COM clients create this control by name, and AutoDispatch
	/// exposes its public members through late-bound IDispatch.
	/// </summary>
	[System.Runtime.InteropServices.Guid("332457E7-8A0E-417a-A8DB-97D927AB5923"), System.Runtime.InteropServices.ProgId("AlreRen.Monitor.DeploymentMonitor")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	public class Start : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Keep a private ref to our COM server
		/// </summary>
		private STATISTICA.Application m_staApp = null;
		private STATISTICA.Analysis m_Analysis = null;

		private ObjectMonitor m_OM = null;
		private SEWSSConnections m_SEWSSConnection;
		/// <summary>
		/// The Create or Modify choice drives which panel sequence Navigate follows.
		/// </summary>
		private Action m_Action = Action.Unknown;
		private string m_PMML;
		private TypeOfSVBCode m_IndexOfSVBCodeSelected = TypeOfSVBCode.NotSelected;

		private System.Windows.Forms.Panel panelMain;
		internal System.Windows.Forms.Button buttonBack;
		internal System.Windows.Forms.Button buttonFinish;
		internal System.Windows.Forms.Button buttonAttachMonitorHelp;
		private StartSelectAction startSelectAction1;

		private object m_AnalysisID;
		private PanelName m_CurrentPanel;
		/// <summary>
		/// Stays -1 until Analysis() supplies the host window handle, and Close and Maximize use it
		/// as they find it.
		/// </summary>
		internal int m_AnalysisWindowHandle = -1;
		private AddCreateMonitor addCreateMonitor1;
		private SelectProfile selectProfile1;
		private UserAndGroup userAndGroup1;
		private AttachMonitor attachMonitor1;
		private UserControlDerived m_CurrentActiveControl = null;

		internal FolderNode m_SelectedFolderForSelectedProfile;
		internal MSPCDeployment m_MSPC = null;
		/// <summary>
		/// Created only by InitializePMML when the id unboxes to 0; while set, PMML, ModelName and
		/// the custom SVB properties are routed through it.
		/// </summary>
		internal CustomDeployment m_CustomDeployment = null;

		[System.Runtime.InteropServices.DllImport("stl_tab.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		public static extern void WinHelpSTATISTICA(int dwData, int nCmd);

		[System.Runtime.InteropServices.DllImport("User32.dll")]
		private static extern bool CloseWindow(int hWnd);

		[System.Runtime.InteropServices.DllImport("User32.dll")]
		private static extern int SendMessage(int hWnd,
			  int Msg,
			  int wParam,
			  int lParam);

		/// <summary>
		/// Each child panel gets a back-reference to this control. startSelectAction1 is
		/// initialized before Navigate(true) because that is the panel Navigate shows when
		/// m_CurrentPanel is still PanelName.Unknown.
		/// </summary>
		public Start()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
			m_OM = new ObjectMonitor();
			startSelectAction1.Initialize(this);
			Navigate(true);
			addCreateMonitor1.Initialize(this);
			selectProfile1.Initialize(this);
			userAndGroup1.Initialize(this);
			attachMonitor1.Initialize(this);
		}


		/// <summary>
		/// COM references are released on both the disposing and finalizer paths, before base
		/// disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			//  Assure all com objects are released
			ReleaseAllComObjects();

			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Start));
			this.panelMain = new System.Windows.Forms.Panel();
			this.attachMonitor1 = new Monitor.AttachMonitor();
			this.userAndGroup1 = new Monitor.UserAndGroup();
			this.selectProfile1 = new Monitor.SelectProfile();
			this.startSelectAction1 = new Monitor.StartSelectAction();
			this.addCreateMonitor1 = new Monitor.AddCreateMonitor();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonFinish = new System.Windows.Forms.Button();
			this.buttonAttachMonitorHelp = new System.Windows.Forms.Button();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			resources.ApplyResources(this.panelMain, "panelMain");
			this.panelMain.Controls.Add(this.attachMonitor1);
			this.panelMain.Controls.Add(this.userAndGroup1);
			this.panelMain.Controls.Add(this.selectProfile1);
			this.panelMain.Controls.Add(this.startSelectAction1);
			this.panelMain.Controls.Add(this.addCreateMonitor1);
			this.panelMain.Name = "panelMain";
			// 
			// attachMonitor1
			// 
			resources.ApplyResources(this.attachMonitor1, "attachMonitor1");
			this.attachMonitor1.Name = "attachMonitor1";
			// 
			// userAndGroup1
			// 
			resources.ApplyResources(this.userAndGroup1, "userAndGroup1");
			this.userAndGroup1.Name = "userAndGroup1";
			// 
			// selectProfile1
			// 
			resources.ApplyResources(this.selectProfile1, "selectProfile1");
			this.selectProfile1.Name = "selectProfile1";
			// 
			// startSelectAction1
			// 
			resources.ApplyResources(this.startSelectAction1, "startSelectAction1");
			this.startSelectAction1.Name = "startSelectAction1";
			// 
			// addCreateMonitor1
			// 
			resources.ApplyResources(this.addCreateMonitor1, "addCreateMonitor1");
			this.addCreateMonitor1.Name = "addCreateMonitor1";
			// 
			// buttonBack
			// 
			resources.ApplyResources(this.buttonBack, "buttonBack");
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// buttonFinish
			// 
			resources.ApplyResources(this.buttonFinish, "buttonFinish");
			this.buttonFinish.Name = "buttonFinish";
			this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
			// 
			// buttonAttachMonitorHelp
			// 
			resources.ApplyResources(this.buttonAttachMonitorHelp, "buttonAttachMonitorHelp");
			this.buttonAttachMonitorHelp.Name = "buttonAttachMonitorHelp";
			this.buttonAttachMonitorHelp.Click += new System.EventHandler(this.buttonAttachMonitorHelp_Click);
			// 
			// Start
			// 
			this.Controls.Add(this.buttonAttachMonitorHelp);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.buttonFinish);
			this.Controls.Add(this.panelMain);
			this.Name = "Start";
			resources.ApplyResources(this, "$this");
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion //Component Designer generated code

		/// <summary>
		/// Relies on m_CurrentActiveControl having been set by a panel; a null value throws here.
		/// </summary>
		public void CallHelp()
		{
			// Call Help branch on help topic we need.
			CallHelp(m_CurrentActiveControl.HelpID);
		}

		/// <summary>
		/// sID is a resource key whose resource value must be a decimal help number; int.Parse
		/// throws if it is not, and the number is passed to STATISTICA help with command 1.
		/// </summary>
		internal static void CallHelp(string sID)
		{
			// Help not found, force ID_Deployment_HelpID_General
			if (sID == null)
				sID = "ID_Deployment_HelpID_General";

			int iHelpID = int.Parse(ResourceFunctions.Resources(sID));
			Trace.WriteLine("Help ID " + iHelpID);
			WinHelpSTATISTICA(iHelpID, 1);
		}

		protected override void OnHelpRequested(System.Windows.Forms.HelpEventArgs hevent)
		{
			// Marking the event handled stops the default WinForms help handling from also
			// running.
			hevent.Handled = true;
			this.CallHelp();
			return;
		}

		#region Properties
		public STATISTICA.Application STATISTICAApplication
		{
			get
			{
				return m_staApp;
			}
			set
			{
				m_staApp = value;
			}
		}

		public STATISTICA.Analysis STATISTICAAnalysis
		{
			get
			{
				return m_Analysis;
			}
			set
			{
				m_Analysis = value;
			}
		}

		internal ObjectMonitor ObjMonitor
		{
			get 
			{
				return m_OM;
			}
		}

		internal SEWSSConnections SEWSSConnection
		{
			get
			{
				return m_SEWSSConnection;
			}
			set
			{
				m_SEWSSConnection = value;
			}
		}

		internal Action SelectAction
		{
			get
			{
				return m_Action;
			}
			set
			{
				m_Action = value;
			}
		}

		/// <summary>
		/// Any exception while reading the options chain is swallowed and reported as false.
		/// </summary>
		internal bool IsSDMSEnabled
		{
			get
			{
				try
				{
					if (SEWSSConnection != null)
						if (SEWSSConnection.m_ObjectManager != null)
							return SEWSSConnection.m_ObjectManager.SystemOptions.SDMSIntegration.Enabled;
				}
				catch 
				{
				}

				return false;
			}
		}

		internal UserControlDerived CurrentActiveControl
		{
			get
			{
				return m_CurrentActiveControl;
			}
			set
			{
				m_CurrentActiveControl = value;
			}
		}

		/// <summary>
		/// Returns the stored id cast to the analysis enum, or null when no id is stored or the
		/// cast throws.
		/// </summary>
		internal object AnalysisID
		{
			get
			{
				if (m_AnalysisID == null)
				{
					return null;
				}

				try
				{
					return (STATISTICA.AnalysisIdentifier)m_AnalysisID;
				}
				catch 
				{
				}

				return null;
			}
		}

		internal string PMML
		{
			get
			{
				if (m_CustomDeployment == null) return m_PMML;
				// m_PMML is passed by ref, so the custom deployment may replace the stored PMML
				// text as a side effect of reading it.
				return m_CustomDeployment.PMML(ref m_PMML);
			}
		}

		internal string CustomPathToSVB
		{
			get
			{
				if (m_CustomDeployment != null)
				{
					return m_CustomDeployment.PathToSVB(ref m_PMML);
				}
				return null;
			}
		}

		internal string CustomSVBDeploymentCode
		{
			get
			{
				if (m_CustomDeployment != null)
				{
					return m_CustomDeployment.SVBDeploymentCode(ref m_PMML);
				}
				return null;
			}
		}

		/// <summary>
		/// With no id this returns an empty string. Without a custom deployment it returns the
		/// enum's text, so analysisMSPC yields "analysisMSPC".
		/// </summary>
		internal string ModelName
		{
			get
			{
				if (AnalysisID == null)
				{
					return "";
				}

				if (m_CustomDeployment == null) return AnalysisID.ToString();
				return m_CustomDeployment.ModelName(ref m_PMML);
			}
		}

		internal TypeOfSVBCode IndexOfSVBCode
		{
			get
			{
				return m_IndexOfSVBCodeSelected;
			}
			set
			{
				m_IndexOfSVBCodeSelected = value;
			}
		}

		internal string SVBCode
		{
			get
			{
				// The script text lives in the AddCreateMonitor panel; this property reads and
				// writes it there.
				return addCreateMonitor1.SVBCode;
			}
			set
			{
				addCreateMonitor1.SVBCode = value;
			}
		}
		#endregion //Properties

		#region Methods
		/// <summary>
		/// string.Copy throws on a null sPmml, and the outer catch then leaves m_AnalysisID set but
		/// m_PMML unchanged. The MSPC check has its own catch so that a failed enum cast does not
		/// skip the custom-deployment check. That check unboxes to int and succeeds only for a
		/// boxed int; for example, id 0 creates a CustomDeployment.
		/// </summary>
		public void InitializePMML(object sPmml, object id)
		{
			try
			{
				m_AnalysisID = id;
				m_PMML = string.Copy((string)sPmml);
				try
				{
					if ((STATISTICA.AnalysisIdentifier)m_AnalysisID == STATISTICA.AnalysisIdentifier.analysisMSPC)
					{
						startSelectAction1.InitializeMSPC();
					}
				}
				catch
				{
				}
				if ((int)m_AnalysisID == 0) m_CustomDeployment = new CustomDeployment();
			}
			catch 
			{
			}
		}

		/// <summary>
		/// Both casts throw if the host passes other types, and nothing here catches them.
		/// </summary>
		public void Analysis(object pAnalysis, object hWnd)
		{
			STATISTICAAnalysis = (STATISTICA.Analysis)pAnalysis;
			m_AnalysisWindowHandle = (int)hWnd;
		}

		/// <summary>
		/// Call back from analysis to release COM dependencies.
		/// </summary>
		public void CloseObject()
		{
			ReleaseAllComObjects();
		}

		/// <summary>
		/// Make sure all dependencies are released
		/// </summary>
		private void ReleaseAllComObjects()
		{
			this.Focus();

			// The connection is closed and then nulled, so a second call from Dispose after
			// CloseObject does nothing.
			if (m_SEWSSConnection != null)
			{
				m_SEWSSConnection.CloseSEWSSConnection();
				m_SEWSSConnection = null;
			}

			if (m_Analysis != null)
			{
				// Clearing the reference and then forcing a collection and waiting for finalizers
				// lets the runtime wrapper release the STATISTICA object promptly instead of at
				// some later GC.
				m_Analysis = null;	//  Analysis object from STATISTICA.. release
				GC.Collect();
				GC.WaitForPendingFinalizers();

			}

			//  STATISTICA.COM object
			CommonFunctions.ReleaseComObject(ref m_staApp);
		}

		internal void NextFinish()
		{
			Navigate(true);
		}

		internal void Back()
		{
			Navigate(false);
		}

		/// <summary>
		/// For Create, forward runs StartSelection, SelectProfile, AddCreateMonitor, UserAndGroup,
		/// AttachMonitor, and then Close; Back walks the same chain in reverse. For Modify, forward
		/// runs StartSelection, AttachMonitor, and then Close. Back from the second panel of either
		/// chain returns to StartSelection. Any combination not listed, such as Back on
		/// StartSelection, does nothing.
		/// </summary>
		private void Navigate(bool bForward)
		{
			if ((bForward && m_CurrentPanel == PanelName.Unknown) || 
				(SelectAction == Action.Create && bForward == false && m_CurrentPanel == PanelName.SelectProfile) ||
				(SelectAction == Action.Modify && bForward == false && m_CurrentPanel == PanelName.AttachMonitor)
				)
			{
				DisplayStartSelection();
				return;
			}

			if (SelectAction == Action.Create)
			{
				if ((bForward && m_CurrentPanel == PanelName.StartSelection) ||
					(bForward == false && m_CurrentPanel == PanelName.AddCreateMonitor))
				{
					DisplaySelectProfile();
					return;
				}
				else
				{
					if ((bForward && m_CurrentPanel == PanelName.SelectProfile) ||
						(bForward == false && m_CurrentPanel == PanelName.UserAndGroup))
					{
						if (SelectAction == Action.Create)
						{
							DisplayAddCreateMonitor();
							return;
						}
					}
					else
					{
						if ((bForward && m_CurrentPanel == PanelName.AddCreateMonitor) ||
							(bForward == false && m_CurrentPanel == PanelName.AttachMonitor))
						{
							DisplayUserAndGroups();
							return;
						}
						else
						{
							if (bForward && m_CurrentPanel == PanelName.UserAndGroup)
							{
								DisplayAttachMonitor();
								return;
							}
							else
							{
								if (m_CurrentPanel == PanelName.AttachMonitor && bForward == true)
								{
									Close();
								}
							}
						}
					}
				}
			}
			else
				if (SelectAction == Action.Modify)
				{
					if (bForward && m_CurrentPanel == PanelName.StartSelection)
					{
						DisplayAttachMonitor();
						return;
					}
					else
					{
						if (m_CurrentPanel == PanelName.AttachMonitor && bForward == true)
						{
							Close();
						}
					}
				}
		}

		private void DisplayStartSelection()
		{
			m_CurrentPanel = PanelName.StartSelection;
			startSelectAction1.InitializeControls();
			startSelectAction1.ControlVisible = true;
		}

		private void DisplayAttachMonitor()
		{
			m_CurrentPanel = PanelName.AttachMonitor;
			attachMonitor1.InitializeControls();
			attachMonitor1.ControlVisible = true;
		}

		private void DisplayUserAndGroups()
		{
			m_CurrentPanel = PanelName.UserAndGroup;
			userAndGroup1.InitializeControls();
			userAndGroup1.ControlVisible = true;
		}

		/// <summary>
		/// If the profile panel fails to initialize, the previous panel id is restored so
		/// navigation stays consistent, and a message is shown.
		/// </summary>
		private void DisplaySelectProfile()
		{
			PanelName tempPanel = m_CurrentPanel;
			try
			{
				m_CurrentPanel = PanelName.SelectProfile;
				selectProfile1.InitializeControls();
				selectProfile1.ControlVisible = true;
			}
			catch
			{	
				m_CurrentPanel = tempPanel;
				MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_FailedToDisplayProfiles"), ResourceFunctions.Resources("ID_STATISTICA"));
			}
		}

		private void DisplayAddCreateMonitor()
		{
			m_CurrentPanel = PanelName.AddCreateMonitor;
			addCreateMonitor1.InitializeControls();
			addCreateMonitor1.ControlVisible = true;
			addCreateMonitor1.FocusConfigurationNameControl();
		}

		/// <summary>
		/// Only records the panel; no control is shown.
		/// </summary>
		private void DisplayModifyMonitor()
		{
			m_CurrentPanel = PanelName.ModifyMonitor;
		}

		internal void Minimize()
		{
			// Throws if no analysis has been supplied.
			m_Analysis.Minimize = true;
		}

		internal void Maximize()
		{
			// Show the analysis window
			Win32.ShowWindow(new IntPtr(m_AnalysisWindowHandle), 9);
		}

		internal void Close()
		{
			try
			{
				// Message 0x111 is WM_COMMAND with wParam 2, the standard IDCANCEL id, sent
				// synchronously to the analysis window; any exception is swallowed.
				SendMessage(m_AnalysisWindowHandle, 0x111, 2, 0);
			}
			catch
			{
			}
		}

		#endregion //Methods

		#region Handle Events
		/// <summary>
		/// The active panel decides whether to advance, and it calls back into NextFinish when it
		/// does.
		/// </summary>
		private void buttonFinish_Click(object sender, System.EventArgs e)
		{
			m_CurrentActiveControl.NextFinish();
		}

		private void buttonBack_Click(object sender, System.EventArgs e)
		{
			m_CurrentActiveControl.Back();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
		}

		private void buttonAttachMonitorHelp_Click(object sender, System.EventArgs e)
		{
		}
		#endregion //Handle Events
	}

	/// <summary>
	/// Pairs a folder name with its numeric id; the -1 default is always overwritten by the
	/// constructor.
	/// </summary>
	class FolderNode
	{
		internal string m_Name;
		internal int m_ID = -1;

		internal FolderNode(int iID, string name)
		{
			m_ID = iID;
			m_Name = name;
		}
	}
}
