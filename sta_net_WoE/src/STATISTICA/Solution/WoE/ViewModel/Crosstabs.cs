/*
 * Holds the view-model pieces behind the group details window. Two plain holders carry per-group
 * crosstab rows and summary statistics. A validation rule checks a typed category short name
 * against a static list of existing names; other code sets that list and may clear it, and every
 * rule instance shares it. Two one-way converters read the same input, a read-only collection of
 * ValidationError, and count the same errors, those with non-null content: one turns them into
 * message text, the other into a visibility.
 */
using System;
using System.Windows;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Windows.Data;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.WoE;


namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
  /// <summary>
  /// Crosstabs data info class for Group Details window.
  /// </summary>
  public class Crosstabs
  {
    /// <summary>
    /// Strings start empty rather than null and numbers at zero, so a new row can be bound and
    /// shown before any values are filled in.
    /// </summary>
    public Crosstabs()
    {
      IsMDPaired    = "";
      Goods         = 0;
      Defaults      = 0;
      Gini          = 0;
      IV            = 0;
      WoE           = 0;
      Min           = 0;
      Max           = 0;
      Boundary      = "";
      Levels        = "";
    }

    public string  IsMDPaired { get; set; }
    
    public  int        Goods { get; set; }
    
    public  int        Defaults { get; set; }
    
    public  double     Gini { get; set; }
    
    public  double     IV { get; set; }
    
    public  double     WoE { get; set; }
    
    public  double     Min { get; set; }
    
    public  double     Max { get; set; }
    
    public  string     Boundary { get; set; }
    
    public  string     Levels { get; set; }
  }

  /// <summary>
  /// Crosstabs summary statistics info class for Group Details window.
  /// </summary>
  public class CrosstabsSummary
  {
    public double Chi2PValue { get; set; }
    public double SomersD { get; set; }
    public double IV { get; set; }
  }

  /// <summary>
  /// Validation rule class to check if new entered category name is valid or not.
  /// </summary>
  public class ShortNameValidationRule : ValidationRule
  {
    /// <summary>
    /// Shared by every instance of the rule; while it is null, Validate skips the duplicate check
    /// entirely.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    static List<string> m_ExistingShortNames = null;

    /// <summary>
    /// Stores the caller's list object itself, since List is a reference type, so later changes the
    /// caller makes to that list are seen by Validate.
    /// </summary>
    public static void SetExistingShortNames( List<string> names )
    {
      m_ExistingShortNames = names;
    }

    public static List<string> GetExistingShortNames()
    {
      return m_ExistingShortNames;
    }

    /// <summary>
    /// Empties the shared list in place, which also empties the list the caller passed to
    /// SetExistingShortNames; the reference is kept, so a null list stays null.
    /// </summary>
    public static void ClearExistingShortNames()
    {
      if( m_ExistingShortNames != null ) m_ExistingShortNames.Clear();
    }

    /// <summary>
    /// Checks run in order and the first failure wins: missing text, then bad characters, then
    /// duplicates. For example "" gives the enter-a-name message, "A-B" fails the pattern, and "low
    /// risk " is rejected when "Low Risk" is already listed.
    /// </summary>
    public override ValidationResult Validate( object value, System.Globalization.CultureInfo cultureInfo )
    {
      string str = value as string;

      if( String.IsNullOrEmpty( str ) )
      {
        return new ValidationResult( false, Messages.ID_WOE_ENTERANAME );
      }

      // Accepts one or more word characters (letters, digits, underscore) or whitespace; a name
      // made only of spaces passes this step.
      if( Regex.IsMatch( str, @"^[\w\s]+$" ) == false )
      {
        return new ValidationResult( false, Messages.ID_WOE_INVALIDSHORTNAME );
      }

      // Trims only the entered text, not the stored names, and compares ignoring case under
      // invariant culture rules.
      if( m_ExistingShortNames != null && m_ExistingShortNames.Contains( str.Trim(), StringComparer.InvariantCultureIgnoreCase ) )
      {
        return new ValidationResult( false, Messages.ID_WOE_NAMEALREADYEXISTS );
      }

      return new ValidationResult( true, null );
    }
  }


  /// <summary>
  /// A value converter class to displays validation errors in a TextBox.
  /// </summary>
  public class ErrorDisplayer : IValueConverter
  {
    /// <summary>
    /// Emits one line per error that has content, each ending in a newline; input that is not a
    /// ReadOnlyCollection&lt;ValidationError&gt; yields an empty string.
    /// </summary>
    public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      StringBuilder sb = new StringBuilder();

      var errors = value as System.Collections.ObjectModel.ReadOnlyCollection<ValidationError>;
      if( errors != null )
      {
        foreach( var e in errors.Where( e1 => e1.ErrorContent != null ) )
        {
          sb.AppendLine( e.ErrorContent.ToString() );
        }
      }

      return sb.ToString();
    }

    // No need to implement converting back on a one-way binding 
    public object ConvertBack( object value, Type targetType, object parameter,
       System.Globalization.CultureInfo culture )
    {
      throw new NotSupportedException();
    }
  }


  /// <summary>
  /// A value converter class to hides validation error TextBox.
  /// </summary>
  public class ErrorDisplayerVisibility : IValueConverter
  {
    /// <summary>
    /// Returns Visible on the first error with content and Collapsed otherwise, including for input
    /// of any other type, so it shows the text box exactly when ErrorDisplayer has text for it.
    /// </summary>
    public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      Visibility myrVal = Visibility.Collapsed;

      var errors = value as System.Collections.ObjectModel.ReadOnlyCollection<ValidationError>;
      if( errors != null )
      {
        foreach( var e in errors.Where( e1 => e1.ErrorContent != null ) )
        {
          myrVal = Visibility.Visible;
          break;
        }
      }

      return myrVal;
    }

    // No need to implement converting back on a one-way binding 
    public object ConvertBack( object value, Type targetType, object parameter,
       System.Globalization.CultureInfo culture )
    {
      throw new NotSupportedException();
    }
  }
}
