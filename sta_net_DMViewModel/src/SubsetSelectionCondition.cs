/*
 * Holds one subset selection condition with a type, condition text, case-number text, an ignore
 * value and a B64 flag, exposed to COM and XML serialization. Condition and CaseNumber return the
 * stored text, wrapped in double quotes when the parameters object is a ViewModelMainBase with the
 * macro-recording flag set. The InPlainString properties read the raw fields instead and decode
 * them from Base64 when B64 is 1. The ShouldSerialize methods leave empty strings and an unset B64
 * out of the XML.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [Guid("c9e2a295-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
  public class SubsetSelectionCondition : ViewModelBase, ISubsetSelectionCondition
  {
    /// <summary>
    /// int.MinValue marks unset; for B64 this keeps it from being serialized.
    /// </summary>
    private int m_Ignore = int.MinValue;
    private global::STATISTICA.TypeOfSubset m_Type;
    private string m_Condition;
    private int m_iB64 = int.MinValue;
    private string m_CaseNumber;

    /// <summary>
    /// Yields null when ParametersObject is missing or of another type, which turns off the macro
    /// quoting in Condition and CaseNumber.
    /// </summary>
    private ViewModelMainBase Main
    {
      get
      {
        if (this.ParametersObject != null && this.ParametersObject is ViewModelMainBase)
          return this.ParametersObject as ViewModelMainBase;        
        return null;
      }
    }

    /// <summary>
    /// The empty setter lets deserialization accept the attribute while the getter always returns
    /// the fixed class name.
    /// </summary>
    [XmlAttribute]
    public string typeofclass
    {
      get { return "SubsetSelectionCondition"; }
      set { }
    }

    [XmlAttribute]
    public bool createnewobject
    {
      get { return true; }
      set { }
    }

    public int Ignore
    {
      get
      {
        return m_Ignore;
      }
      set
      {
        m_Ignore = value;
      }
    }

    public global::STATISTICA.TypeOfSubset Type
    {
      get { return m_Type; }
      set { m_Type = value; }
    }

    /// <summary>
    /// When B64 is 1 the stored text is Base64 of UTF-8 and is decoded here; invalid Base64 throws
    /// FormatException.
    /// </summary>
    private string PlainStringValue(string value)
    {
      if (value != null && this.B64 == 1)
      {
        byte[] tmpBytes = Convert.FromBase64String(value);
        return System.Text.Encoding.UTF8.GetString(tmpBytes);
      }
      return value;
    }

    [XmlIgnore()]
    public string ConditionInPlainString
    {
      get
      {
        // Reads the raw field, so macro quotes added by the Condition getter never reach the
        // Base64 decoder.
        return this.PlainStringValue(m_Condition);
      }
    }

    public string Condition
    {
      get
      {
        // In macro mode this returns a quoted literal with inner quotes doubled, e.g. a"b becomes
        // "a""b"; null becomes "".
        if (this.Main != null && this.Main.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
        {
          string tmpCondition = m_Condition;
          if (tmpCondition != null)
          {
            tmpCondition = tmpCondition.Replace(@"""", @"""""");
          }
          return string.Format(@"""{0}""", tmpCondition);
        }
        return m_Condition;
      }
      set { m_Condition = value; }
    }

    public bool ShouldSerializeCondition()
    {
      return !string.IsNullOrEmpty(m_Condition);
    }

    [XmlIgnore()]
    public string CaseNumberInPlainString
    {
      get
      {
        return this.PlainStringValue(m_CaseNumber);
      }
    }

    public string CaseNumber
    {
      get
      {
        // Unlike Condition, inner quotes are not doubled here.
        if (this.Main != null && this.Main.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
        {
          // A null case number still formats as a pair of quotes with nothing between them.
          return string.Format(@"""{0}""", m_CaseNumber);
        }
        return m_CaseNumber;
      }
      set { m_CaseNumber = value; }
    }

    public bool ShouldSerializeCaseNumber()
    {
      return !string.IsNullOrEmpty(m_CaseNumber);
    }

    public int B64
    {
      get { return m_iB64; }
      set { m_iB64 = value; }
    }

    /// <summary>
    /// A B64 of 0 is still serialized; only the int.MinValue default is left out.
    /// </summary>
    public bool ShouldSerializeB64()
    {
      return (m_iB64 != System.Int32.MinValue);
    }
  }
}
