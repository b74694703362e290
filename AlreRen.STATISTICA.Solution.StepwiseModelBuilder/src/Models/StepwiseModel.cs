/*
 * COM-visible STATISTICA dialog host. AttachToDialog builds the WPF MainView and a MainViewModel
 * for the given analysis, maps the analysis module to a stepwise model type and title, and embeds
 * the view as a child of the supplied window through HwndSource. The other members read the view,
 * title and module stored there, so AttachToDialog must run first; ResizeMe dereferences the view
 * without a check. LoadDataContext replaces the live view model with a supplied one after passing
 * over its container objects.
 */
using AlreRen.STATISTICA.NET.Include.View;
using AlreRen.STATISTICA.NET.Include.Support;
using Support = AlreRen.STATISTICA.NET.Include.Support;
using SMBResources = AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using System.Windows.Interop;
using System.Windows.Controls;
using STATISTICA;
using System.Diagnostics;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
  /// <summary>
  /// The Guid and ProgId are the identity under which COM clients create this class; changing them
  /// changes that identity.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("c9e2a281-3d45-11d4-9ff4-00c04fa0d540"), ProgId("AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models.StepwiseModel")]    
  public class StepwiseModel : IAnalysisDialog
  {

    #region Create hwnd

    /// <summary>
    /// Name of the analysis's input spreadsheet, shown in DialogName.
    /// </summary>
    private string m_sActiveSpreasheetName;
    private string m_sAnalysisTitle;
    private MainView m_MainView;
    /// <summary>
    /// Overwritten in AttachToDialog with the host analysis module; CallHelp picks its topic from
    /// it.
    /// </summary>
    AnalysisIdentifier m_iCurrentAnalysis = AnalysisIdentifier.DMStepwiseModelBuilder;
    public StepwiseModel()
    {
         
    }
    
    /// <summary>
    /// Acts only when a view exists and the argument is a MainViewModel: the new model first loads
    /// container objects from the current one, then becomes the DataContext; anything else is
    /// ignored.
    /// </summary>
    public void LoadDataContext(object m_DataContext)
    {
        if ((m_MainView != null) && (m_DataContext is MainViewModel))
        {
            MainViewModel ViewModel = (MainViewModel)m_DataContext;
            ViewModel.LoadContainerObjects((MainViewModel)m_MainView.DataContext);
            m_MainView.DataContext = ViewModel;
        }
    }
   /// <summary>
   /// This is how we communicate to STATISTICA
   /// the handle of the window that we've created
   /// </summary>
    public IntPtr AttachToDialog(Object analysis, int windowhandle)
    {
        // The analysis must be a _Analysis whose DataFile is an InputSpreadsheet; otherwise the
        // cast throws.
        m_sActiveSpreasheetName = ((global::STATISTICA.InputSpreadsheet)(analysis as global::STATISTICA._Analysis).DataFile).Name;      
        MainView mainView = new MainView();

        double horizontalDPIRatio = 0, verticalDPIRatio = 0;
        Support.Funcs.GetDPIRatio(ref horizontalDPIRatio,ref verticalDPIRatio);

		// Measuring and arranging at 1000x1000 gives the Viewbox actual sizes in
		// device-independent units, which the DPI ratios scale to pixels: 800 units at ratio 1.25
		// gives 1000 pixels.
		Size size = new System.Windows.Size(1000, 1000) ;
        mainView.Measure(size);
        mainView.Arrange(new Rect(size));      
        // Assumes the view's Content is a Viewbox; ResizeMe makes the same assumption.
        Viewbox vb = (Viewbox)mainView.Content;        
        int width = (int)(vb.ActualWidth * horizontalDPIRatio);
        int height = (int)(vb.ActualHeight * verticalDPIRatio);


        MainViewModel viewmodel = new MainViewModel(analysis as global::STATISTICA.Analysis, new IntPtr(windowhandle));
        m_iCurrentAnalysis = (global::STATISTICA.AnalysisIdentifier)viewmodel.ContainerAnalysis.StatisticaModule;

        // Logistic regression is the default title when the module matches none of the six
        // branches, and in that case no SMBAnalysisIdentifier is assigned here.
        m_sAnalysisTitle = SMBResources.ID_LOGISTICREGRESSION;
            if (viewmodel.ContainerAnalysis.StatisticaModule ==global::STATISTICA.AnalysisIdentifier.DMCoxRegression)
            { 
                viewmodel.SMBAnalysisIdentifier = StepwiseAnalysisIdentifier.scCoxRegression;
                m_sAnalysisTitle = SMBResources.ID_COXREGRESSION;
            }
            else if (viewmodel.ContainerAnalysis.StatisticaModule ==global::STATISTICA.AnalysisIdentifier.DMLinearRegression)
            { 
                viewmodel.SMBAnalysisIdentifier = StepwiseAnalysisIdentifier.scLinearRegression; 
                m_sAnalysisTitle = SMBResources.ID_LINEARREGRESSION;
            }
            else if (viewmodel.ContainerAnalysis.StatisticaModule ==global::STATISTICA.AnalysisIdentifier.DMBoostedTreeRegression)
            { 
                viewmodel.SMBAnalysisIdentifier = StepwiseAnalysisIdentifier.scBoostedTreeRegression;
                m_sAnalysisTitle = SMBResources.ID_BOOSTEDTREEREGRESSION;
            }
            else if (viewmodel.ContainerAnalysis.StatisticaModule ==global::STATISTICA.AnalysisIdentifier.DMBoostedTreeClassification)
            { 
                viewmodel.SMBAnalysisIdentifier = StepwiseAnalysisIdentifier.scBoostedTreeClassification;
                m_sAnalysisTitle = SMBResources.ID_BOOSTEDTREECLASSIFICATION;
            }
            else if (viewmodel.ContainerAnalysis.StatisticaModule ==global::STATISTICA.AnalysisIdentifier.DMRandomForestRegression)
            { 
                viewmodel.SMBAnalysisIdentifier = StepwiseAnalysisIdentifier.scRandomForestRegression;
                m_sAnalysisTitle = SMBResources.ID_RANDOMFORESTREGRESSION;
            }
            else if (viewmodel.ContainerAnalysis.StatisticaModule ==global::STATISTICA.AnalysisIdentifier.DMRandomForestClassification)
            { 
                viewmodel.SMBAnalysisIdentifier = StepwiseAnalysisIdentifier.scRandomForestClassification; 
                m_sAnalysisTitle = SMBResources.ID_RANDOMFORESTCLASSIFICATION;
            }
                  		
       // Runs after the identifier is set, as does SetTreeDefaults for tree models.
       viewmodel.SetSaveName();

        if (viewmodel.IsTreeModel)
        {
        viewmodel.SetTreeDefaults();
        }
        mainView.DataContext = viewmodel;       

        // The child window is visible, placed at the parent's origin, and sized from the measured
        // view.
        HwndSourceParameters param = new HwndSourceParameters() 
        {
          PositionX = 0, 
          PositionY = 0, 
          Width = width,
          Height = height,
          ParentWindow = new IntPtr(windowhandle),
          WindowStyle = (int)(WindowStyles.WS_VISIBLE | WindowStyles.WS_CHILD )
        };

        HwndSource source = new HwndSource(param);        
        source.RootVisual = mainView;
        m_MainView = mainView;
        // The HwndSource handle is what is returned to the caller.
        return source.Handle;
    }


    /// <summary>
    /// Maximum size comes from the view; it is 0 before AttachToDialog.
    /// </summary>
    public int WPFDlgMaxHeight {
            get {
                if (m_MainView != null)
                    return (int)m_MainView.MaxHeight;
                return 0; 
                }
            }
    public int WPFDlgMaxWidth {
            get {
                if (m_MainView != null)
                    return (int)m_MainView.MaxWidth;
                return 0;  
                }
            }
    /// <summary>
    /// Fixed minimums of 400 high and 600 wide once the view exists, otherwise 0.
    /// </summary>
    public int WPFDlgMinHeight
    {
        get
        {
            if (m_MainView != null)
                return 400;
            return 0;
        }
    }
    public int WPFDlgMinWidth
    {
        get
        {
            if (m_MainView != null)
                return 600;
            return 0;
        }
    }
      #endregion
      #region IAnalysisDialog Members
      //Methods
      public void ResizeMe(int width, int height)
    {
        // Sizing the Viewbox rescales the whole view to the new size.
        Viewbox vb = (Viewbox)m_MainView.Content;
        vb.Width = width;
        vb.Height = height;        
    }

    public object DialogName
    {
        // Joined as dialog title, " - ", analysis title, a colon with two spaces, then the
        // spreadsheet name.
        get { return SMBResources.ID_DIALOG_TITLE + " - " + m_sAnalysisTitle + ":  " + m_sActiveSpreasheetName; }
    }

    public void CallHelp()
    {
        // Starts as the builder's topic and switches to the module's topic only for the six listed
        // modules.
        int helpID = (int)AnalysisIdentifier.DMStepwiseModelBuilder;
   
        if (m_iCurrentAnalysis == AnalysisIdentifier.DMCoxRegression)
        { helpID = (int)AnalysisIdentifier.DMCoxRegression; }
        if (m_iCurrentAnalysis == AnalysisIdentifier.DMLinearRegression)
        { helpID = (int)AnalysisIdentifier.DMLinearRegression; }
        if (m_iCurrentAnalysis == AnalysisIdentifier.DMBoostedTreeRegression)
        { helpID = (int)AnalysisIdentifier.DMBoostedTreeRegression; }
        if (m_iCurrentAnalysis == AnalysisIdentifier.DMBoostedTreeClassification)
        { helpID = (int)AnalysisIdentifier.DMBoostedTreeClassification; }
        if (m_iCurrentAnalysis == AnalysisIdentifier.DMRandomForestRegression)
        { helpID = (int)AnalysisIdentifier.DMRandomForestRegression; }
        if (m_iCurrentAnalysis == AnalysisIdentifier.DMRandomForestClassification)
        { helpID = (int)AnalysisIdentifier.DMRandomForestClassification; }
        
        System.Diagnostics.Trace.WriteLine("Help ID " + helpID);

        Support.Funcs.WinHelpSTATISTICA(helpID, 1); 
    }    

    public void ShowContainerAnalysis(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Returns the view model's answer, or false when there is no view model.
    /// </summary>
    private bool DataminerNodeSaveDialogPrompt()
    {
      bool retVal = false;
      if ((m_MainView != null) && (m_MainView.DataContext is MainViewModel))
      {
          retVal = ((MainViewModel)m_MainView.DataContext).ShowDataMinerNodeSaveDialog();      
      }

      return retVal;
    }

    public void OnCancel()
    {
    }

    /// <summary>
    /// A true answer from the save prompt returns true at once; only the false path forces a full
    /// garbage collection and waits for finalizers.
    /// </summary>
    public bool BeforeClose()
    {
        if (DataminerNodeSaveDialogPrompt())
            return true;

      GC.Collect();
      GC.WaitForPendingFinalizers();
      return false;
    }

    #endregion

    #region IAnalysisDialog  Properties
    /// <summary>
    /// This property gives us the current view model from the view. 
    /// This helps avoid the need for a static instance of the view model.
    /// </summary>
    public object ViewModel
    {      
      // Returns null unless the view's DataContext is a MainViewModel.
      get 
      {
        if (m_MainView != null)
        {
          object oTemp = m_MainView.DataContext;
          if (oTemp != null)
          {
            if (oTemp is MainViewModel)
              return oTemp as MainViewModel;
          }
        }
        return null; 
      }
    }
    #endregion

  }
}
