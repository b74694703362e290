namespace AlreRen.DataMinerNodes.ViewModel.T_Test
{
    ///<summary>
    ///<c>Statistics</c> is a container for specifications describing different statistics in:
    ///</summary>
    //========================================================================================
    /// <remarks>t-test</remarks>

    [System.Xml.Serialization.XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.T_Test")]
    public class Statistics
   {
      #region Stats: Container for t-test statistics specifications

      /// <include file='Doc.xml' path='Doc/Compatibility/Min/Basic[@Version="318"]'/>
      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_BoxWhisker_Mean_SE_SD"]/*' />
      public bool m_BoxWhiskerPlot;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_CategorizedNormalPlots"]/*' />
      public bool m_CategorizedNormalPlots;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_CategorizedHalfNormalPlots"]/*' />
      public bool m_CategorizedHalfNormalPlots;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_CategorizedDetrendedNormalPlots"]/*' />
      public bool m_CategorizedDetrendedNormalPlots;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_CategorizedHistograms"]/*' />
      public bool m_CategorizedHistograms;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_Histograms"]/*' />
      public bool m_Histograms;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_NormalPlots"]/*' />
      public bool m_NormalPlots;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_HalfNormalPlots"]/*' />
      public bool m_HalfNormalPlots;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_DetrendedNormalPlots"]/*' />
      public bool m_DetrendedNormalPlots;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_DisplayLongVariableNames"]/*' />
      public bool m_DisplayLongVariableNames;

      /// <summary>
      /// Defaults to false, while m_EnableTTestWithSeparateVarianceEstimates defaults to true; the
      /// two fields are serialized independently.
      /// </summary>
      public bool m_TTestWithSeparateVarianceEstimates;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_LevenesTestOfEquality"]/*' />
      public bool m_LevenesTest;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_BrownForsytheTest"]/*' />
      public bool m_BrownForsytheTest;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_CIForEstimates"]/*' />
      public bool m_CIForEstimates;

      /// <summary>
      /// set to true - Hotelling's T^2 is performed as a multivariate test on the set of analyzed dependent variables.
      /// </summary>
      public bool m_HotellingsTSquare;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_EquivalenceTest"]/*' />
      public bool m_EquivalenceTest;

      /// <summary>
      /// Defaults to true, like the Enable flag below. XmlSerializer builds the object through the
      /// parameterless constructor, so XML without this element keeps true rather than false.
      /// </summary>
      public bool m_SummaryTTests = true;

      /// <include file='Doc.xml' path='Doc/Members/Member[@MemberName="m_EnableTTestWithSeparateVarianceEstimates"]/*' />
      public bool m_EnableTTestWithSeparateVarianceEstimates = true;


      /// <summary>
      /// Confidence level on a 0–100 percent scale, so 95 means a 95% interval, not 0.95.
      /// </summary>
      public double d_CILimits = 95; //default

      /// <summary>
      /// Unlike d_CILimits, this is a probability on the 0–1 scale; the defaults 0.05 and 95
      /// describe the same 5% level.
      /// </summary>
      public double d_p_ValueForHighlighting = 0.05; //default

      /// <summary>
      /// XmlSerializer stores enum values by member name, so renaming a DisplayFormat member stops
      /// saved settings from loading.
      /// </summary>
      public DisplayFormat DisplayFormatType = DisplayFormat.Display_DetailedResults;

      #endregion
   }
}
