/*
 * Holds the marginal-analysis result for one candidate variable or effect: its identifying fields,
 * the fit statistics computed for it, and the STATISTICA spreadsheets and graphs produced along
 * the way. The plain numeric and string properties are public and not marked as ignored, so
 * XmlSerializer writes them when the model is saved. Every spreadsheet and graph property is
 * excluded and is null after loading. The constructor fills the core values and derives the
 * degrees of freedom from the level count, and Cleanup drops the heavy result objects while
 * keeping the statistics and text summaries.
 */
using System;
using System.Collections.Generic;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.WpfControlLibrary;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

using Sta = STATISTICA;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    #region CMarginalAnalysis

    public partial class CMarginalAnalysis
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild instances, and every
        /// property starts at its default (0, null or false) until the reader sets it.
        /// </summary>
        public CMarginalAnalysis() : base() { ; }

        public CMarginalAnalysis(int i, string Name, string Level,
            double somersd, double delta, double estimate, double prob, int Lev, string sam)
        {
            m_iVarNo    = i;
            m_sVarName  = Name;
            m_sEffect   = Level;
            m_dSomersD  = somersd;
            m_dDeltaPower   = delta;
            m_dEstimate = estimate;
            m_dChi2Prob = prob;
            // Degrees of freedom fall back to 1 when Lev is 0 and otherwise equal Lev: Lev 0 gives
            // m_iDf 1, and Lev 4 gives m_iDf 4.
            if (Lev == 0)
            {
                m_iDf = 1;
            }
            else
            {
                m_iDf = Lev;
            }
            // The raw Lev is kept separately, so a level count of 0 can still be told apart from 1
            // after m_iDf has been raised to 1.
            m_iLev = Lev;
            m_sSample = sam;
        }
        #endregion Constructors
        #region Properties

        /// <summary>
        /// The constructor sets ten of these properties; the rest stay 0, or false for
        /// m_isDrillDownAvailable, until they are assigned afterwards.
        /// </summary>
        public int     m_iVarNo { get; set; }
        public string  m_sVarName { get; set; }
        public string  m_sEffect { get; set; }
        public double  m_dEstimate { get; set; }
        public double  m_dChi2Prob { get; set; }
        public double  m_dR2 { get; set; }
        public double  m_dAic { get; set; }
        public int     m_iDf { get; set; }
        public int     m_iLev { get; set; }
        public string  m_sSample { get; set; }
        public double  m_dSomersD { get; set; }
        public double  m_dDeltaPower { get; set; }
        public double  m_dAicc { get; set; }
        public double  m_dBic { get; set; }
        public double  m_dHazardRatio { get; set; }
        public double  m_dSbc { get; set; }
        public double  m_d2LL { get; set; }
        public double  m_dFProb { get; set; }
        public double  m_dTProb { get; set; }
        public double  m_dAdjR2 { get; set; }
        public double  m_dMisclassificationRate { get; set; }
        public double  m_dRiskTrain { get; set; }
        public double  m_dRiskTest { get; set; }
        public double  m_dR2Test { get; set; }
        public bool    m_isDrillDownAvailable { get; set; }

        #endregion Properties

        #region Results

        #region Result Properties
        /// <summary>
        /// Spreadsheets are live STATISTICA objects that XmlSerializer skips because of this
        /// attribute, so after a saved model is loaded these are null and any code reading them
        /// must handle that.
        /// </summary>
        [XmlIgnoreAttribute]
        public Sta.Spreadsheet m_ssParameters { get; set; }
        
        [XmlIgnoreAttribute]
        public Sta.Spreadsheet m_ssCorrelation { get; set; }
        
        [XmlIgnoreAttribute]
        public Sta.Spreadsheet m_ssRisk { get; set; }

        [XmlIgnoreAttribute]
        public Sta.Spreadsheet m_ssType3 { get; set; }

        /// <summary>
        /// None of the graph slots, whether held as Object or as SerializedGraph, is serialized, so
        /// all of them are null after a load or a Cleanup call.
        /// </summary>
        [XmlIgnoreAttribute]
        public Object m_sdRocCurve { get; set; } //Deserialized Graph (AlreRen.STATISTICA.Graph.Serialized2DGraph)
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgRocCurve { get; set; }
        
        [XmlIgnoreAttribute]
        public Object m_sdResidualorMeanPlot { get; set; } //Deserialized Graph (AlreRen.STATISTICA.Graph.Serialized2DGraph)
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgResidualorMeanPlot { get; set; }        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgResidualorMeanPlotCen { get; set; }

        [XmlIgnoreAttribute]
        public SerializedGraph m_sgMartingalePlot { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgMartingalePlotCen { get; set; }
        
        [XmlIgnoreAttribute]
        public Object m_sdHistogram { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgHistogram { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgHistogramCen { get; set; }

        [XmlIgnoreAttribute]
        public Object m_sdPartialRegression { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgPartialRegression { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgObsPredPlot { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgObsPredPlotCen { get; set; }

        [XmlIgnoreAttribute]
        public Object m_sdBoxPlot { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgBoxPlot { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgBoxPlotCen { get; set; }
        
        [XmlIgnoreAttribute]
        public Object m_sdKMCruve { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgKMCurve { get; set; }
        
        [XmlIgnoreAttribute]
        public SerializedGraph m_sgKMCurveCen { get; set; }
        
        /// <summary>
        /// This is a list rather than a single object so it can hold several lift chart graphs; it
        /// stays null until assigned, so check it before iterating.
        /// </summary>
        [XmlIgnoreAttribute]
        public List<Object> m_sdLiftChart { get; set; }

        [XmlIgnoreAttribute]
        public Object m_sdNormalProb { get; set; }
        [XmlIgnoreAttribute]
        public Object m_sdResidPlot { get; set; }
        [XmlIgnoreAttribute]
        public Object m_sdObsPredPlot { get; set; }

        //THESE ARE SAVED
        public string m_sFitStatsVars { get; set; }

        /// <summary>
        /// Cleanup leaves these strings untouched, so they keep the text form of the results after
        /// the spreadsheets and graphs have been released.
        /// </summary>
        public string m_sFitStatistics { get; set; }

        public string m_sBasicStatsVars { get; set; }

        public string m_sBasicStats { get; set; }

        public string m_sBasicStatsCenVars { get; set; }

        public string m_sBasicStatsCen { get; set; }

        public string m_sColinStatsVars { get; set; }

        public string m_sColinStats { get; set; }

        /// <summary>
        /// m_sToolTip is serialized like the statistics strings and is also kept by Cleanup.
        /// </summary>
        public string m_sToolTip { get; set; }

        #endregion Result Properties

        #region Methods

        //Release the result objects
        internal void Cleanup()
        {
            // Nulling each reference removes this object's hold on the spreadsheets and graphs so
            // they can be collected. Numeric properties and saved strings remain, so the instance
            // serializes the same XML afterwards. Repeated calls are harmless because the method
            // only assigns null.
            m_ssParameters = null;
            m_ssCorrelation = null;
            m_ssRisk = null;
            m_ssType3 = null;

            m_sdRocCurve = null; m_sgRocCurve = null;

            m_sdResidualorMeanPlot = null; m_sgResidualorMeanPlot = null; m_sgResidualorMeanPlotCen = null;

            m_sgMartingalePlot = null; m_sgMartingalePlotCen = null;

            m_sdHistogram = null; m_sgHistogram = null; m_sgHistogramCen = null;

            m_sdPartialRegression = null; m_sgPartialRegression = null;

            m_sgObsPredPlot = null; m_sgObsPredPlotCen = null;

            m_sdBoxPlot = null; m_sgBoxPlot = null; m_sgBoxPlotCen = null;

            m_sdKMCruve = null; m_sgKMCurve = null; m_sgKMCurveCen = null;

            m_sdLiftChart = null;

            m_sdNormalProb = null; m_sdResidPlot = null; m_sdObsPredPlot = null;
        }
        
        #endregion Methods
        #endregion Results
    }
    #endregion CMarginalAnalysis

}
