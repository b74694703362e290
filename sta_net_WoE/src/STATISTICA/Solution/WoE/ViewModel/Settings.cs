/*
 * Holds the option values for WoE binning and log-odds plotting, each with a default that applies
 * until a caller assigns another. The properties only store what they are given: there are no
 * range checks, no change notifications and no link between related values. The custom minimum and
 * maximum CART bin counts, 10 and 20 by default, are one such pair left independent. Two backing
 * fields, m_UseCARTPreprocessor and m_UseExhaustiveSearch, are public and carry the same values
 * their properties expose.
 */
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
/// <summary>
/// WoE Settings presenter data class.
/// </summary>
  public class Settings
  {
    public bool                   m_UseCARTPreprocessor = true;
    public bool UseCARTPreprocessor
    {
      get
      {
        return m_UseCARTPreprocessor;
      }
      set
      {
        m_UseCARTPreprocessor = value;
      }
    }

    /// <summary>
    /// Starts at 10, the same default as LogOddsCustomMinNCARTBins, but the two are stored
    /// separately and change independently.
    /// </summary>
    private int                   m_MinNumberofCARTBins = 10;
    public int MinNumberofCARTBins
    {
      get
      {
        return m_MinNumberofCARTBins;
      }
      set
      {
        m_MinNumberofCARTBins = value;
      }
    }

    public bool                   m_UseExhaustiveSearch = true;
    public bool UseExhaustiveSearch
    {
      get
      {
        return m_UseExhaustiveSearch;
      }
      set
      {
        m_UseExhaustiveSearch = value;
      }
    }

    private double                m_MaxWoEMergeValue = 50;
    public double MaxWoEMergeValue
    {
      get
      { 
        return m_MaxWoEMergeValue; 
      }
      set
      {
        m_MaxWoEMergeValue = value;
      }
    }

    /// <summary>
    /// Has no initializer, so it holds the default of DeploymentParameters until assigned.
    /// </summary>
    private DeploymentParameters  m_HandleMissingBins_DeployMode;
    public  DeploymentParameters  HandleMissingBins_DeployMode
    {
      get
      {
        return m_HandleMissingBins_DeployMode;
      }
      set
      {
        m_HandleMissingBins_DeployMode = value;
      }
    }

    private double                m_MinWoESplitValue = 75;
    public double MinWoESplitValue
    {
      get
      {
        return m_MinWoESplitValue;
      }
      set
      {
        m_MinWoESplitValue = value;
      }
    }

    /// <summary>
    /// MinBadN, MinNToStop, LogOddsMinBadN and LogOddsMinN all start at 5, each in its own field.
    /// </summary>
    private int                   m_MinBadN = 5;
    public int MinBadN
    {
      get
      {
        return m_MinBadN;
      }
      set
      {
        m_MinBadN = value;
      }
    }

    private int                   m_MinNToStop = 5;
    public int MinNToStop
    {
      get
      {
        return m_MinNToStop;
      }
      set
      {
        m_MinNToStop = value;
      }
    }

    /// <summary>
    /// Starts enabled, as do UseCARTPreprocessor, UseExhaustiveSearch and
    /// CreateDefaultCustomGroups.
    /// </summary>
    private bool                  m_NewLogoddsPlot = true;
    public bool NewLogoddsPlot
    {
      get
      {
        return m_NewLogoddsPlot;
      }
      set
      {
        m_NewLogoddsPlot = value;
      }
    }

    private int                   m_LogOddsMinBadN = 5;
    public int LogOddsMinBadN
    {
      get
      {
        return m_LogOddsMinBadN;
      }
      set
      {
        m_LogOddsMinBadN = value;
      }
    }

    private int                   m_LogOddsMinN = 5;
    public int LogOddsMinN
    {
      get
      {
        return m_LogOddsMinN;
      }
      set
      {
        m_LogOddsMinN = value;
      }
    }

    private bool                  m_CreateDefaultCustomGroups = true;
    public bool CreateDefaultCustomGroups
    {
      get
      {
        return m_CreateDefaultCustomGroups;
      }
      set
      {
        m_CreateDefaultCustomGroups = value;
      }
    }

    /// <summary>
    /// Has no initializer, so it holds the default of LogoddsPlotBinsSettings until assigned.
    /// </summary>
    private LogoddsPlotBinsSettings m_LogoddsBinsSettings;
    public LogoddsPlotBinsSettings LogoddsBinsSettings
    {
      get
      {
        return m_LogoddsBinsSettings;
      }
      set
      {
        m_LogoddsBinsSettings = value;
      }
    }

    /// <summary>
    /// The setter accepts any int, so keeping this at or below LogOddsCustomMaxNCARTBins (20 by
    /// default) is up to the caller.
    /// </summary>
    private int                   m_LogOddsCustomMinNCARTBins = 10;
    public int LogOddsCustomMinNCARTBins
    {
      get
      {
        return m_LogOddsCustomMinNCARTBins;
      }
      set
      {
        m_LogOddsCustomMinNCARTBins = value;
      }
    }

    private int                   m_LogOddsCustomMaxNCARTBins = 20;
    public int LogOddsCustomMaxNCARTBins
    {
      get
      {
        return m_LogOddsCustomMaxNCARTBins;
      }
      set
      {
        m_LogOddsCustomMaxNCARTBins = value;
      }
    }

  }
}
