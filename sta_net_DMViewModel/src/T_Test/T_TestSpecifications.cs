/*
 * Exposes t-test options as change-notifying view-model properties and controls which of them XML
 * serialization writes out. Most option values live in the shared Statistics instance, so each
 * property is a thin get/set over one of its fields that returns early on an unchanged value and
 * raises OnPropertyChanged. Enum choices such as box-whisker style, weighting degrees of freedom,
 * display format and reference values sit in XmlIgnore members and are exposed as groups of bool
 * properties, one per choice. ShouldSerializeX methods follow the XmlSerializer convention for
 * property X, and many of them drop options that are off or irrelevant when the xmlrecordMacro
 * flag is set. Some setters also recompute Enable flags so that dependent options stay consistent
 * whichever related property is set first.
 */
using System;
using AlreRen.STATISTICA.NET.Include.Attributes;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;


namespace AlreRen.DataMinerNodes.ViewModel.T_Test
{
   ///<summary>
   ///<c>T_TestSpecifications</c> is a container for specifications describing a T-Test
   ///</summary>
   //========================================================================================
   /// <seealso cref="DataMinerNodes.Base.Controls.ParametersObject"/>
   /// <remarks>t-test</remarks>

   public abstract class T_TestSpecifications : BasSpecifications
   {
      #region ViewModel: T_Test container for T_Test feature that defines statistics for two analysis types - One-Sample/Dependent T-Test,
      //Two-Sample/Independent T-Test Equal Variances, Two-Sample/Independent T-Test Unequal Variances

      [System.Xml.Serialization.XmlIgnore]
      public Statistics Statistics = new Statistics();

      /// <summary>
      /// Reads through the base getter but replaces the setter, so a new second-variable string
      /// resets everything derived from the previous one before the displays refresh.
      /// </summary>
      public override string SecondVariableString
      {
         get { return base.SecondVariableString; }
         set
         {
            m_string_SecondVariable = value;
            // The cached predictor is cleared and the list is rebuilt from the new text, so
            // neither keeps entries from the previous selection.
            m_CategoricalPredictor = null;
            StringToList(value, ref m_list_CategoricalPredictor);
            // Group codes chosen for the old variable no longer apply, so they are dropped.
            SecondVariableCode = null;
            // Notifications go out only after all state is updated, so bound controls read the new
            // values; UnifyVariableDisplay runs last.
            OnPropertyChanged("SecondVariableDisplay");
            OnPropertyChanged("EnableGroupingCodes");
            OnPropertyChanged("EnableCategorizedScatterPlot");
            UnifyVariableDisplay();
         }
      }

      /// <summary>
      /// During macro recording the list is rebuilt from both display strings as one quoted text
      /// with a pipe between them, e.g. macro values A and B give "A | B" including the quotes;
      /// otherwise the stored m_VariablesStringForMacro is returned.
      /// </summary>
      protected override string VariablesInternalUse =>
         IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
            ? $@"""{MacroValue(FirstVariableDisplay)} | {MacroValue(SecondVariableDisplay)}"""
            : m_VariablesStringForMacro;
      #endregion

      #region disliked

      /// <summary>
      /// The enum itself is not written to XML; it is carried by the DfEqualsWMinus1 and
      /// DfEqualsNMinus1 bool properties and their ShouldSerialize methods.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      public override DFforWghts DFforWghts
      {
         get { return DFforWghtsType; }
         set
         {
            // Returning early on an equal value also keeps the bool views below from raising
            // notifications when they assign the current value back.
            if (DFforWghtsType == value) return;
            DFforWghtsType = value;
            // Only while weighted moments are in use does the degrees-of-freedom choice gate the
            // separate-variance option: NMinus1 disables it and any other value enables it. With
            // weighted moments off the flag is left as is; NotUsingWghtdMomnts applies the
            // matching rule, so the result does not depend on which of the two is set last.
            if (!NotUsingWghtdMomnts) //default & ready to be used
            {
               if (DFforWghtsType == DFforWghts.NMinus1)
                  //disable some of its control(s)
                  EnableTTestWithSeparateVarianceEstimates = false;
               else
                  //enable it again
                  EnableTTestWithSeparateVarianceEstimates = true;
            }

            // The radio-style views are refreshed together with the enum so each bound control
            // reflects the new choice.
            OnPropertyChanged("DFforWghts");
            OnPropertyChanged("IsWMinus1");
            OnPropertyChanged("IsNMinus1");
         }
      }

      /// <summary>
      /// Bool view of one enum choice: true selects WMinus1, while false assigns the current value
      /// back, which the DFforWghts setter ignores, so unchecking never clears the choice; another
      /// option has to be selected instead.
      /// </summary>
      public override bool DfEqualsWMinus1
      {
         get { return DFforWghts == DFforWghts.WMinus1; }
         set { DFforWghts = value ? DFforWghts.WMinus1 : DFforWghts; }
      }

      /// <summary>
      /// When recording a macro this is written only if weights are selected and this choice is
      /// active, so the macro names just the active option; in all other serialization it is always
      /// written.
      /// </summary>
      public override bool ShouldSerializeDfEqualsWMinus1()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
         {
            if (WtsSelected && DfEqualsWMinus1)
               return true;
            return false;
         }
         return true;
      }

      /// <summary>
      /// Same radio-style view for NMinus1; setting false leaves the current choice unchanged.
      /// </summary>
      public override bool DfEqualsNMinus1
      {
         get { return DFforWghts == DFforWghts.NMinus1; }
         set { DFforWghts = value ? DFforWghts.NMinus1 : DFforWghts; }
      }

      /// <summary>
      /// Same macro rule as for WMinus1: written only with weights selected and NMinus1 active.
      /// </summary>
      public override bool ShouldSerializeDfEqualsNMinus1()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
         {
            if (WtsSelected && DfEqualsNMinus1)
               return true;
            return false;
         }
         return true;
      }

      /// <summary>
      /// Turning weighted moments off always enables separate-variance estimates; turning them on
      /// reapplies the DFforWghts rule, so NMinus1 disables that option.
      /// </summary>
      public override bool NotUsingWghtdMomnts
      {
         get { return m_NotUsingWghtdMomnts; }
         set
         {
            if (m_NotUsingWghtdMomnts == value) return;
            m_NotUsingWghtdMomnts = value;
            if (m_NotUsingWghtdMomnts)
            {
               EnableTTestWithSeparateVarianceEstimates = true;
            }
            else
            {
               if (DFforWghtsType == DFforWghts.NMinus1)
                  //disable some of its control(s)
                  EnableTTestWithSeparateVarianceEstimates = false;
               else
                  //enable it again
                  EnableTTestWithSeparateVarianceEstimates = true;
            }

            OnPropertyChanged("NotUsingWghtdMomnts");
         }
      }

      /// <summary>
      /// Left out of recorded macros and written in every other serialization.
      /// </summary>
      public override bool ShouldSerializeNotUsingWghtdMomnts()
      {
         return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
      }

      /// <summary>
      /// Plain virtual auto-properties with no change notification or storage in Statistics.
      /// </summary>
      public virtual string CodeForGroup1 { get; set; }

      public virtual string CodeForGroup2 { get; set; }


      /// <summary>
      /// Whether to perform/execute/display Summary T Tests
      /// </summary>
      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="SummaryTTests"]/*' />
      public bool SummaryTTests
      {
         // Backed by Statistics.m_SummaryTTests, which starts true, so summary t-tests are on for
         // a new instance.
         get { return Statistics.m_SummaryTTests; }
         set
         {
            if (Statistics.m_SummaryTTests == value) return;
            Statistics.m_SummaryTTests = value;
            OnPropertyChanged("SummaryTTests");
         }
      }


      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_BoxWhiskerPlot"]/*' />
      public bool BoxWhiskerPlot
      {
         // Switches the plot on or off; the plot style is a separate choice held by BoxWhisker.
         get { return Statistics.m_BoxWhiskerPlot; }
         set
         {
            if (Statistics.m_BoxWhiskerPlot == value) return;
            Statistics.m_BoxWhiskerPlot = value;
            OnPropertyChanged("BoxWhiskerPlot");
         }
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_BoxWhiskerPlot"]/*' />
      [System.Xml.Serialization.XmlIgnore]
      public virtual BoxWhisker BoxWhisker
      {
         // Stored in BoxWhiskerType, default Mean_SE. A change refreshes all four bool views,
         // since both the view that was true and the one that becomes true change value.
         get { return BoxWhiskerType; }
         set
         {
            if (BoxWhiskerType == value) return;
            BoxWhiskerType = value;
            OnPropertyChanged("BoxWhisker");
            OnPropertyChanged("BoxWhisker_Median_Quartiles_Range");
            OnPropertyChanged("BoxWhisker_Mean_SE_SD");
            OnPropertyChanged("BoxWhisker_Mean_SD");
            OnPropertyChanged("BoxWhisker_Mean_SE");
         }
      }

      /// <summary>
      /// Radio-style views over BoxWhisker; as with DfEqualsWMinus1, setting false leaves the style
      /// unchanged.
      /// </summary>
      public virtual bool BoxWhisker_Median_Quartiles_Range
      {
         get { return BoxWhisker == BoxWhisker.Median_Quartiles_Range; }
         set { BoxWhisker = value ? BoxWhisker.Median_Quartiles_Range : BoxWhisker; }
      }

      public virtual bool BoxWhisker_Mean_SE_SD
      {
         get { return BoxWhisker == BoxWhisker.Mean_SE_SD; }
         set { BoxWhisker = value ? BoxWhisker.Mean_SE_SD : BoxWhisker; }
      }

      public virtual bool BoxWhisker_Mean_SD
      {
         get { return BoxWhisker == BoxWhisker.Mean_SD; }
         set { BoxWhisker = value ? BoxWhisker.Mean_SD : BoxWhisker; }
      }

      public virtual bool BoxWhisker_Mean_SE
      {
         get { return BoxWhisker == BoxWhisker.Mean_SE; }
         set { BoxWhisker = value ? BoxWhisker.Mean_SE : BoxWhisker; }
      }

      /// <summary>
      /// The base class never writes the four box-whisker views; DependentTTest and
      /// SingleSampleTTest override these methods to write them.
      /// </summary>
      public virtual bool ShouldSerializeBoxWhisker_Median_Quartiles_Range()
      {
         return false;
      }

      public virtual bool ShouldSerializeBoxWhisker_Mean_SE_SD()
      {
         return false;
      }

      public virtual bool ShouldSerializeBoxWhisker_Mean_SD()
      {
         return false;
      }

      public virtual bool ShouldSerializeBoxWhisker_Mean_SE()
      {
         return false;
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_DisplayLongVariableNames"]/*' />
      public bool DisplayLongVariableNames
      {
         get { return Statistics.m_DisplayLongVariableNames; }
         set
         {
            if (Statistics.m_DisplayLongVariableNames == value) return;
            Statistics.m_DisplayLongVariableNames = value;
            OnPropertyChanged("DisplayLongVariableNames");
         }
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_TTestWithSeparateVarianceEstimates"]/*' />
      public bool TTestWithSeparateVarianceEstimates
      {
         // The selected value is separate from the Enable flag that the weighting setters drive,
         // so disabling the option does not clear this value.
         get { return Statistics.m_TTestWithSeparateVarianceEstimates; }
         set
         {
            if (Statistics.m_TTestWithSeparateVarianceEstimates == value) return;
            Statistics.m_TTestWithSeparateVarianceEstimates = value;
            OnPropertyChanged("TTestWithSeparateVarianceEstimates");
         }
      }

      /// <summary>
      /// Left out of recorded macros here; IndependentTTestByVariables overrides it to always write
      /// the value.
      /// </summary>
      public virtual bool ShouldSerializeTTestWithSeparateVarianceEstimates()
      {
         return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_EnableTTestWithSeparateVarianceEstimates"]/*' />
      public bool EnableTTestWithSeparateVarianceEstimates
      {
         // Enable state is kept in Statistics, starts true, and is recomputed by the DFforWghts
         // and NotUsingWghtdMomnts setters.
         get { return Statistics.m_EnableTTestWithSeparateVarianceEstimates; }
         set
         {
            if (Statistics.m_EnableTTestWithSeparateVarianceEstimates == value) return;
            Statistics.m_EnableTTestWithSeparateVarianceEstimates = value;
            OnPropertyChanged("EnableTTestWithSeparateVarianceEstimates");
         }
      }

      /// <summary>
      /// Not virtual, so every derived analysis leaves this flag out of recorded macros.
      /// </summary>
      public bool ShouldSerializeEnableTTestWithSeparateVarianceEstimates()
      {
         return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_LevenesTestOfEquality"]/*' />
      public bool LevenesTest
      {
         get { return Statistics.m_LevenesTest; }
         set
         {
            if (Statistics.m_LevenesTest == value) return;
            Statistics.m_LevenesTest = value;
            OnPropertyChanged("LevenesTest");
         }
      }

      /// <summary>
      /// IndependentTTestByVariables overrides this so Levene's test is written in macros as well.
      /// </summary>
      public virtual bool ShouldSerializeLevenesTest()
      {
         return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_BrownForsytheTest"]/*' />
      public bool BrownForsytheTest
      {
         get { return Statistics.m_BrownForsytheTest; }
         set
         {
            if (Statistics.m_BrownForsytheTest == value) return;
            Statistics.m_BrownForsytheTest = value;
            OnPropertyChanged("BrownForsytheTest");
         }
      }

      /// <summary>
      /// Same macro rule as Levene's test, and overridden in the same way by
      /// IndependentTTestByVariables.
      /// </summary>
      public virtual bool ShouldSerializeBrownForsytheTest()
      {
         return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
      }


      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="d_p_ValueForHighlighting"]/*' />
      public double PLevelForHighlighting
      {
         // Defaults to 0.05 in Statistics. Unlike the bool options the setter has no equality
         // check, so assigning the same value still raises a notification, and the value is stored
         // as given.
         get { return Statistics.d_p_ValueForHighlighting; }
         set
         {
            Statistics.d_p_ValueForHighlighting = value;
            OnPropertyChanged("PLevelForHighlighting");
         }
      }


      /// <summary>
      /// Public backing field for BoxWhisker, excluded from XML; writing it directly skips every
      /// change notification.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      public BoxWhisker BoxWhiskerType = BoxWhisker.Mean_SE;
      #endregion

      /// <summary>
      /// Base wiring runs first, then the main parameters object is kept in ParametersObject.
      /// </summary>
      public override void WireCommands(object pMainParametersObject)
      {
         base.WireCommands(pMainParametersObject);
         ParametersObject = pMainParametersObject;
      }
   }

   #region IndependentTTestByVariables - underlying analysis; 

   /// <include file='Doc.xml' path='Doc/Classes/Class[@Name="IndependentTTestByVariables"]/*' />
   public abstract class IndependentTTestByVariables : T_TestSpecifications
   {
      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="ShouldSerializePairwiseDeletionOfMD"]/*' />
      public override bool ShouldSerializePairwiseDeletionOfMD()
      {
         // Missing-data deletion options are never written for this analysis, in macros or
         // otherwise.
         return false;
      }

      public override bool ShouldSerializeCasewiseDeletionOfMD()
      {
         return false;
      }

      /// <summary>
      /// These three test options are always written, replacing the base rule that leaves them out
      /// of recorded macros.
      /// </summary>
      public override bool ShouldSerializeBrownForsytheTest()
      {
         return true;
      }

      public override bool ShouldSerializeLevenesTest()
      {
         return true;
      }

      public override bool ShouldSerializeTTestWithSeparateVarianceEstimates()
      {
         return true;
      }


      #region Confidence Interval (for estimated parameters)
      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_CIForEstimates"]/*' />
      public bool ConfidenceIntervalForEstimates
      {
         // Reads the same Statistics field as the matching properties in DependentTTest and
         // SingleSampleTTest; each derived class declares its own copy because the base does not.
         get { return Statistics.m_CIForEstimates; }
         set
         {
            if (Statistics.m_CIForEstimates == value) return;
            Statistics.m_CIForEstimates = value;
            OnPropertyChanged("ConfidenceIntervalForEstimates");
         }
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="d_CILimits"]/*' />
      public double ConfidenceLimitForEstimates
      {
         // Defaults to 95 in Statistics; there is no equality check, so every assignment raises a
         // notification.
         get { return Statistics.d_CILimits; }
         set
         {
            Statistics.d_CILimits = value;
            OnPropertyChanged("ConfidenceLimitForEstimates");
         }
      }
      #endregion
   }
   #endregion

   #region Dependent T Test
   /// <summary>
   /// Adds the choice between a matrix of t-tests and a detailed results table, and writes the
   /// box-whisker views that the base suppresses.
   /// </summary>
   public abstract class DependentTTest : T_TestSpecifications
   {
      #region disliked

      /// <summary>
      /// In macro mode a style is written only when the plot is on and that style is active, e.g.
      /// with the plot on and Mean_SD chosen only BoxWhisker_Mean_SD is written; outside macros all
      /// four views are written.
      /// </summary>
      public override bool ShouldSerializeBoxWhisker_Median_Quartiles_Range()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (BoxWhiskerPlot && BoxWhisker_Median_Quartiles_Range)
               return true;
            return false;
         }
         return true;
      }

      /// <summary>
      /// Same rule for the Mean_SE_SD style; the two methods below repeat it for Mean_SD and
      /// Mean_SE.
      /// </summary>
      public override bool ShouldSerializeBoxWhisker_Mean_SE_SD()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (BoxWhiskerPlot && BoxWhisker_Mean_SE_SD)
               return true;
            return false;
         }
         return true;
      }

      public override bool ShouldSerializeBoxWhisker_Mean_SD()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (BoxWhiskerPlot && BoxWhisker_Mean_SD)
               return true;
            return false;
         }
         return true;
      }

      public override bool ShouldSerializeBoxWhisker_Mean_SE()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (BoxWhiskerPlot && BoxWhisker_Mean_SE)
               return true;
            return false;
         }
         return true;
      }


      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="DisplayFormat"]/*' />
      [System.Xml.Serialization.XmlIgnore]
      public DisplayFormat DisplayFormat
      {
         // Stored in Statistics.DisplayFormatType, default Display_DetailedResults, and excluded
         // from XML; the two bool views below carry it and are refreshed on every change.
         get { return Statistics.DisplayFormatType; }
         set
         {
            if (Statistics.DisplayFormatType == value) return;
            Statistics.DisplayFormatType = value;
            OnPropertyChanged("DisplayFormat");
            OnPropertyChanged("DisplayMatrixOfTTestsMeans");
            OnPropertyChanged("DisplayDetailedTableOfResults");
         }
      }


      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="DisplayMatrixOfTTestsMeans"]/*' />
      public bool DisplayMatrixOfTTestsMeans
      {
         // Radio-style view: true selects the matrix format, false leaves the format unchanged.
         get { return DisplayFormat == DisplayFormat.Display_MatrixofTTests; }
         set { DisplayFormat = value ? DisplayFormat.Display_MatrixofTTests : DisplayFormat; }
      }

      /// <summary>
      /// In macro mode written only when the matrix format is the current choice.
      /// </summary>
      public virtual bool ShouldSerializeDisplayMatrixOfTTestsMeans()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (DisplayMatrixOfTTestsMeans)
               return true;
            return false;
         }
         return true;
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="DisplayDetailedTableOfResults"]/*' />
      public bool DisplayDetailedTableOfResults
      {
         get { return DisplayFormat == DisplayFormat.Display_DetailedResults; }
         set { DisplayFormat = value ? DisplayFormat.Display_DetailedResults : DisplayFormat; }
      }

      /// <summary>
      /// Same rule for the detailed-results format, so a recorded macro names only the chosen
      /// display.
      /// </summary>
      public virtual bool ShouldSerializeDisplayDetailedTableOfResults()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (DisplayDetailedTableOfResults)
               return true;
            return false;
         }
         return true;
      }
      #endregion

      #region Confidence Interval (for estimated parameters)
      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_CIForEstimates"]/*' />
      public bool ConfidenceIntervalForEstimates
      {
         // Shares the Statistics fields used by the other analyses for the confidence interval and
         // its limit.
         get { return Statistics.m_CIForEstimates; }
         set
         {
            if (Statistics.m_CIForEstimates == value) return;
            Statistics.m_CIForEstimates = value;
            OnPropertyChanged("ConfidenceIntervalForEstimates");
         }
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="d_CILimits"]/*' />
      public double ConfidenceLimitForEstimates
      {
         get { return Statistics.d_CILimits; }
         set
         {
            Statistics.d_CILimits = value;
            OnPropertyChanged("ConfidenceLimitForEstimates");
         }
      }
      #endregion

      #region disliked

      /// <summary>
      /// When recording a macro with the matrix-of-t-tests display chosen, the confidence-interval
      /// option is left out; in every other case it is written.
      /// </summary>
      public bool ShouldSerializeConfidenceIntervalForEstimates()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (DisplayMatrixOfTTestsMeans)
               return false;

            return true;
         }
         return true;
      }

      /// <summary>
      /// Same rule for the confidence limit, so the interval option and its limit are written or
      /// dropped together.
      /// </summary>
      public bool ShouldSerializeConfidenceLimitForEstimates()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (DisplayMatrixOfTTestsMeans)
               return false;

            return true;
         }
         return true;
      }
      #endregion
   }
   #endregion

   #region SingleSampleTTest - underlying analysis;
   /// <summary>
   /// Single-sample analysis: tests means against one constant or a list of user-defined constants,
   /// and gates Hotelling's T squared on multiple dependents and weighting.
   /// </summary>
   public abstract class SingleSampleTTest : T_TestSpecifications
   {
      #region One-Sample T Test
      /// <summary>
      /// Together with NotUsingWghtdMomnts this decides whether Hotelling's T squared can be
      /// enabled.
      /// </summary>
      private bool m_MultipleDependents;

      private bool m_EnableMultivariateHotellingsTSquare;

      /// <summary>
      /// Starts at SingleConstant, which matches the initial flags below: up-down control enabled,
      /// multiple-constants button disabled.
      /// </summary>
      private ReferenceValues m_ReferenceValuesType = ReferenceValues.SingleConstant;

      private double m_SingleConstant;

      private bool m_EnableSingleConstantUpDownControl = true;

      private bool m_EnableSpecifyMultipleConstantsButton;

      /// <summary>
      /// Null until constants are supplied; the UserDefinedConstants getter reads null as an empty
      /// string.
      /// </summary>
      private double[] m_ReferenceValuesList;

      /// <summary>
      /// In macros only the first variable list is written, quoted, since this analysis has no
      /// second variable.
      /// </summary>
      protected override string VariablesInternalUse =>
         IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
            ? $@"""{MacroValue(FirstVariableDisplay)}"""
            : m_VariablesStringForMacro;


      #region disliked
      /// <summary>
      /// Same box-whisker macro rules as DependentTTest: a style is written only when the plot is
      /// on and that style is active.
      /// </summary>
      public override bool ShouldSerializeBoxWhisker_Median_Quartiles_Range()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (BoxWhiskerPlot && BoxWhisker_Median_Quartiles_Range)
               return true;
            return false;
         }
         return true;
      }

      public override bool ShouldSerializeBoxWhisker_Mean_SE_SD()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (BoxWhiskerPlot && BoxWhisker_Mean_SE_SD)
               return true;
            return false;
         }
         return true;
      }

      public override bool ShouldSerializeBoxWhisker_Mean_SD()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (BoxWhiskerPlot && BoxWhisker_Mean_SD)
               return true;
            return false;
         }
         return true;
      }

      public override bool ShouldSerializeBoxWhisker_Mean_SE()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (BoxWhiskerPlot && BoxWhisker_Mean_SE)
               return true;
            return false;
         }
         return true;
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_CIForEstimates"]/*' />
      public bool ConfidenceIntervalForEstimates
      {
         // Shares the confidence-interval fields in Statistics with the other analyses.
         get { return Statistics.m_CIForEstimates; }
         set
         {
            if (Statistics.m_CIForEstimates == value) return;
            Statistics.m_CIForEstimates = value;
            OnPropertyChanged("ConfidenceIntervalForEstimates");
         }
      }

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="d_CILimits"]/*' />
      public double ConfidenceLimitForEstimates
      {
         get { return Statistics.d_CILimits; }
         set
         {
            Statistics.d_CILimits = value;
            OnPropertyChanged("ConfidenceLimitForEstimates");
         }
      }
      

      /// <summary>
      /// Hotelling's T squared becomes available exactly when there are multiple dependents and
      /// weighted moments are not used; NotUsingWghtdMomnts applies the same condition, so either
      /// setting order gives the same flag. For example, multiple dependents with weighted moments
      /// on leaves it disabled.
      /// </summary>
      public bool MultipleDependents
      {
         get { return m_MultipleDependents; }
         set
         {
            if (m_MultipleDependents == value) return;
            m_MultipleDependents = value;
            if (m_MultipleDependents)
            {
               if (NotUsingWghtdMomnts)
                  EnableMultivariateHotellingsTSquare = true;
               else
                  EnableMultivariateHotellingsTSquare = false;
            }
            else
               EnableMultivariateHotellingsTSquare = false;

            OnPropertyChanged("MultipleDependents");
         }
      }

      /// <summary>
      /// Left out of recorded macros.
      /// </summary>
      public virtual bool ShouldSerializeMultipleDependents()
      {
         return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
      }

      /// <summary>
      /// Replaces the base setter instead of calling it, so here it does not change
      /// EnableTTestWithSeparateVarianceEstimates. Switching to weighted moments also clears the
      /// Hotelling selection, not only its enable flag.
      /// </summary>
      public override bool NotUsingWghtdMomnts
      {
         get { return m_NotUsingWghtdMomnts; }
         set
         {
            if (m_NotUsingWghtdMomnts == value) return;
            m_NotUsingWghtdMomnts = value;
            if (m_NotUsingWghtdMomnts)
            {
               if (MultipleDependents)
                  EnableMultivariateHotellingsTSquare = true;
               else
                  EnableMultivariateHotellingsTSquare = false;
            }
            else
            {
               HotellingsTSquare = false;
               EnableMultivariateHotellingsTSquare = false;
            }

            OnPropertyChanged("NotUsingWghtdMomnts");
         }
      }

      /// <summary>
      /// UI enable state for Hotelling's T squared, set only through the two setters above or by
      /// direct assignment.
      /// </summary>
      public bool EnableMultivariateHotellingsTSquare
      {
         get { return m_EnableMultivariateHotellingsTSquare; }
         set
         {
            if (m_EnableMultivariateHotellingsTSquare == value) return;
            m_EnableMultivariateHotellingsTSquare = value;
            OnPropertyChanged("EnableMultivariateHotellingsTSquare");
         }
      }

      public virtual bool ShouldSerializeEnableMultivariateHotellingsTSquare()
      {
         return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
      }

      /// <summary>
      /// UI-only enable flags, excluded from XML and recomputed by the ReferenceValues setter.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      public bool EnableSingleConstantUpDownControl
      {
         get { return m_EnableSingleConstantUpDownControl; }
         set
         {
            if (m_EnableSingleConstantUpDownControl == value) return;
            m_EnableSingleConstantUpDownControl = value;
            OnPropertyChanged("EnableSingleConstantUpDownControl");
         }
      }

      [System.Xml.Serialization.XmlIgnore]
      public bool EnableSpecifyMultipleConstantsButton
      {
         get { return m_EnableSpecifyMultipleConstantsButton; }
         set
         {
            if (m_EnableSpecifyMultipleConstantsButton == value) return;
            m_EnableSpecifyMultipleConstantsButton = value;
            OnPropertyChanged("EnableSpecifyMultipleConstantsButton");
         }
      }

      /// <summary>
      /// SingleConstant enables the up-down control and disables the multiple-constants button; any
      /// other value disables the up-down control and enables the button only when
      /// FirstVariableDisplay is not null. The two bool views are refreshed with the enum.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      public ReferenceValues ReferenceValues
      {
         get { return m_ReferenceValuesType; }
         set
         {
            if (m_ReferenceValuesType == value) return;
            m_ReferenceValuesType = value;
            if (m_ReferenceValuesType == ReferenceValues.SingleConstant)
            {
               EnableSingleConstantUpDownControl = true;
               EnableSpecifyMultipleConstantsButton = false;
            }
            else
            {
               EnableSingleConstantUpDownControl = false;
               if (FirstVariableDisplay != null)
                  EnableSpecifyMultipleConstantsButton = true;
               else
                  EnableSpecifyMultipleConstantsButton = false;
            }

            OnPropertyChanged("ReferenceValues");
            OnPropertyChanged("TestMeansAgainstConstant");
            OnPropertyChanged("TestMeansAgainstUserDefinedConstants");
         }
      }



      /// <summary>
      /// Excluded from XML and persisted through the UserDefinedConstants string; the setter stores
      /// the reference as given and raises no notification.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      public double[] UserDefinedConstantsArray
      {
         get { return m_ReferenceValuesList; }
         set { m_ReferenceValuesList = value; }
      }

      /// <summary>
      /// Radio-style view: true selects SingleConstant, false leaves the choice unchanged.
      /// </summary>
      public bool TestMeansAgainstConstant
      {
         get { return ReferenceValues == ReferenceValues.SingleConstant; }
         set { ReferenceValues = value ? ReferenceValues.SingleConstant : ReferenceValues; }
      }

      /// <summary>
      /// In macro mode written only while testing against a single constant.
      /// </summary>
      public bool ShouldSerializeTestMeansAgainstConstant()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (TestMeansAgainstConstant)
               return true;
            return false;
         }
         return true;
      }


      /// <summary>
      /// Defaults to 0; the equality check compares doubles exactly, so only an identical value is
      /// ignored.
      /// </summary>
      public double Constant
      {
         get { return m_SingleConstant; }
         set
         {
            if (m_SingleConstant == value) return;

            m_SingleConstant = value;

            OnPropertyChanged("Constant");
         }
      }

      /// <summary>
      /// Written in macros only in single-constant mode, so a macro records either Constant or
      /// UserDefinedConstants according to the chosen mode.
      /// </summary>
      public bool ShouldSerializeConstant()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (TestMeansAgainstConstant)
               return true;
            return false;
         }
         return true;
      }

      /// <summary>
      /// Radio-style view for MultipleConstants; setting false leaves the choice unchanged.
      /// </summary>
      public bool TestMeansAgainstUserDefinedConstants
      {
         get { return ReferenceValues == ReferenceValues.MultipleConstants; }
         set { ReferenceValues = value ? ReferenceValues.MultipleConstants : ReferenceValues; }
      }

      /// <summary>
      /// In macro mode written only when multiple constants are the chosen mode.
      /// </summary>
      public bool ShouldSerializeTestMeansAgainstUserDefinedConstants()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (TestMeansAgainstUserDefinedConstants)
               return true;
            return false;
         }
         return true;
      }

      /// <summary>
      /// Joins the array with single spaces using each value's ToString in the current culture,
      /// e.g. {1.5, 2} gives 1.5 2; in macro mode the text is wrapped in double quotes. A null
      /// array gives an empty string, unquoted even in macro mode.
      /// </summary>
      public string UserDefinedConstants
      {
         get
         {
            if (UserDefinedConstantsArray == null)
               return "";
            string s = "";
            for (int i = 0; i < UserDefinedConstantsArray.Length; i++)
            {
               s += UserDefinedConstantsArray[i].ToString();
               if (i < UserDefinedConstantsArray.Length - 1)
                  s += " ";
            }
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
               return $@"""{s}""";
            return s;
         }

         set
         {
            // Null or empty input leaves the current array untouched.
            if (string.IsNullOrEmpty(value))
               return;

            string[] k = value.Trim(char.Parse("\"")).Split(char.Parse(" "));
            if (k == null)
               return;

            // A new array is allocated before parsing, so the previous values are replaced even if
            // parsing then fails.
            UserDefinedConstantsArray = new double[k.Length];
            // A parse failure is swallowed: tokens before the bad one keep their values, later
            // entries stay 0, and neither the button flag nor the notification is raised.
            try
            {
               for (int i = 0; i < k.Length; i++)
               {
                  UserDefinedConstantsArray[i] = Convert.ToDouble(k[i]);
               }

               // Supplying constants enables the specify button whatever ReferenceValues currently
               // is.
               EnableSpecifyMultipleConstantsButton = true;
               OnPropertyChanged("UserDefinedConstants");
            }
            catch
            {

            }
         }
      }

      /// <summary>
      /// Mirrors ShouldSerializeTestMeansAgainstUserDefinedConstants, so the list is written to a
      /// macro only in multiple-constants mode.
      /// </summary>
      public bool ShouldSerializeUserDefinedConstants()
      {
         if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Macro Generation
         {
            if (TestMeansAgainstUserDefinedConstants)
               return true;
            return false;
         }
         return true;
      }



      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_HotellingsTSquare"]/*' />
      public bool HotellingsTSquare
      {
         // The selected value, cleared by NotUsingWghtdMomnts when weighted moments are turned on.
         get { return Statistics.m_HotellingsTSquare; }
         set
         {
            if (Statistics.m_HotellingsTSquare == value) return;
            Statistics.m_HotellingsTSquare = value;
            OnPropertyChanged("HotellingsTSquare");
         }
      }


      /// <summary>
      /// Plot options exposed only for the single-sample analysis, each backed by a Statistics
      /// field.
      /// </summary>
      public bool Histograms
      {
         get { return Statistics.m_Histograms; }
         set
         {
            if (Statistics.m_Histograms == value) return;
            Statistics.m_Histograms = value;
            OnPropertyChanged("Histograms");
         }
      }

      public bool NormalPlots
      {
         get { return Statistics.m_NormalPlots; }
         set
         {
            if (Statistics.m_NormalPlots == value) return;
            Statistics.m_NormalPlots = value;
            OnPropertyChanged("NormalPlots");
         }
      }

      public bool HalfNormalPlots
      {
         get { return Statistics.m_HalfNormalPlots; }
         set
         {
            if (Statistics.m_HalfNormalPlots == value) return;
            Statistics.m_HalfNormalPlots = value;
            OnPropertyChanged("HalfNormalPlots");
         }
      }

      public bool DetrendedNormalPlots
      {
         get { return Statistics.m_DetrendedNormalPlots; }
         set
         {
            if (Statistics.m_DetrendedNormalPlots == value) return;
            Statistics.m_DetrendedNormalPlots = value;
            OnPropertyChanged("DetrendedNormalPlots");
         }
      }
      #endregion

      #region Actions
      /// <summary>
      /// Excluded from XML; stays null until WireCommands creates it.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      public RelayCommand SpecifyReferenceValuesCommand { get; private set; }


      /// <summary>
      /// Forwards the request to ModelInterface only when it implements ITTestSingleSamples,
      /// passing the argument and a ViewModelEventArgs that wraps this instance; otherwise nothing
      /// happens.
      /// </summary>
      public void SpecifyReferenceValues(object val)
      {
         if (ModelInterface != null && ModelInterface is ITTestSingleSamples)
            (ModelInterface as ITTestSingleSamples)?.Parameters_event_SpecifyReferenceValues(
               val, new ViewModelEventArgs(this));
      }
      #endregion
      #endregion

      /// <summary>
      /// Base wiring runs first, then the reference-values command is built, then the parameters
      /// object is stored.
      /// </summary>
      public override void WireCommands(object pMainParametersObject)
      {
         base.WireCommands(pMainParametersObject);
         SpecifyReferenceValuesCommand = new RelayCommand(SpecifyReferenceValues);
         ParametersObject = pMainParametersObject;
      }
   }
   #endregion
}
