/*
 * Holds the figures shown for one bin group and keeps a display string beside each of three
 * estimates. Setting WoE, DefaultRate or Mean stores the number and at once rebuilds its str_ twin
 * through ValidateEstimate, so the text always matches the value. The str_ properties are excluded
 * from XML, so only the numbers are saved, and the text is rebuilt when the serializer assigns
 * them back through the setters.
 */
using System;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.WoE;


namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
/// <summary>
/// Group details data class.
/// </summary>
  public class GroupDetails
  {
    public string  IsMDPaired { get; set; }
    
    private double     d_WoE;
    public  double     WoE
    {
      get
      {
        return d_WoE;
      }
      set
      {
        d_WoE        = value;
        str_WoE      = ValidateEstimate( d_WoE, "{0:0.0000}" );
      }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public string      str_WoE { get; set; }

    
    private double     d_DefaultRate;
    public  double     DefaultRate
    {
      get
      {
       return  d_DefaultRate;
      }
      set
      {
        d_DefaultRate   = value;
        str_DefaultRate = ValidateEstimate( d_DefaultRate, "{0:0.0000}" );
      }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public string      str_DefaultRate { get; set; }

    private double     d_Mean;
    public double      Mean
    {
      get
      {
        return  d_Mean;
      }
      set
      {
        d_Mean        = value;
        str_Mean      = ValidateEstimate( d_Mean, "{0:0.0000}" );
      }
    }
    
    [System.Xml.Serialization.XmlIgnore]
    public string      str_Mean { get; set; }

    public  double     N { get; set; }

    public  double     Minimum { get; set; }
    
    public  double     Maximum { get; set; }
    
    public  string     Method { get; set; }
    
    public  string     Boundary { get; set; }
    
    public  string     Levels { get; set; }
    
    public GroupDetails()
    {
      IsMDPaired    = "";
      // Goes through the setters so the str_ texts are filled as well; with 0 each of them reads
      // "0".
      this.WoE      = 0;
      DefaultRate   = 0;
      Mean          = 0;
      N             = 0;
      Minimum       = 0;
      Maximum       = 0;
      Method        = "";
      Boundary      = "";
      Levels        = "";
    }

    /// <summary>
    /// Formats with four decimals, then strips trailing zeros and a left-over separator: 0.5 gives
    /// "0.5000" then "0.5", and 2 gives "2.0000", "2." then "2". Both '.' and ',' are stripped, so
    /// either decimal separator ends the same way. When Funcs.CheckForNaN or
    /// Funcs.CheckForDefaultMD returns true, the not-applicable message is returned instead of a
    /// number.
    /// </summary>
    public static string ValidateEstimate( double val, string format = "{0:0.0000}", bool b_TrimEndZeroesAndDecimalSeparators = true )
    {
      if( !Funcs.CheckForNaN( val ) && !Funcs.CheckForDefaultMD( val ) )
      {
        if( b_TrimEndZeroesAndDecimalSeparators )
        {
          return string.Format( format, val ).TrimEnd( '0' ).TrimEnd( '.' ).TrimEnd( ',' ); // {0:0.0000}
        }
        return string.Format( format, val ); //{0:0.0000}
      }

      return Messages.ID_NOTAPPLICABLE;
    }

  }
}
