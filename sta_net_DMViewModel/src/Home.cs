/*
 * Home holds node-level metadata for XML serialization: a name and description read through the
 * attached model, creation and modification times kept in UTC, and an annotation. HomeView exposes
 * the same data to the UI. It reads it from the Home of the ViewModelMainBase passed to its
 * constructor, turns times into local text and raises change notifications on edits. The
 * serialization flags inherited from ModelBase decide which dates are written and how the
 * annotation is rendered.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Windows.Automation.Peers;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [Guid("c9e2a145-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
  public class Home : ModelBase, IHome
  {
    /// <summary>
    /// Written as an attribute holding the class name. The empty setter makes XmlSerializer treat
    /// the property as read/write, and any value read back is discarded.
    /// </summary>
    [XmlAttribute]
    public string typeofclass
    {
      get { return typeof(Home).Name; }
      set { }
    }

    [XmlAttribute]
    public bool createnewobject
    {
      get { return false; }
      set { }
    }

    [XmlIgnore()]
    public string Name
    {
      get
      {
        // Without an attached model the name reads as null and assignments are dropped.
        if (this.Model != null)
          return this.Model.NodeName;
        return null;
      }
      set
      {
        if (this.Model != null)
          this.Model.NodeName = value;
      }
    }

    [XmlIgnore()]
    public string Description
    {
      get
      {
        if (this.Model != null)
          return this.Model.Description;
        return null;
      }
    }

    private DateTime m_DateCreated;
    public DateTime DateCreated
    {
      get { return m_DateCreated; }
      set { m_DateCreated = value; }
    }

    public bool ShouldSerializeDateCreated()
    {
      return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
    }


    private DateTime m_DateModified;
    public DateTime DateModified
    {
      get { return m_DateModified; }
      set { m_DateModified = value.ToUniversalTime(); }
    }

    public bool ShouldSerializeDateModified()
    {
      return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
    }

    private string m_Annotation;
    public string Annotation
    {
      get
      {
        string retValue = string.Empty;
        if (!string.IsNullOrEmpty(m_Annotation))
        {
          retValue = string.Copy(m_Annotation);
          // In macro mode the text becomes a quoted literal whose line breaks are joined with
          // vbNewLine. Example: He said "hi", a line break, then bye becomes "He said 'hi'" &
          // vbNewLine & "bye". Text that already contains vbNewLine is returned unchanged.
          if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && retValue.IndexOf("vbNewLine") < 0)
          {
            retValue = retValue.Replace(@"""", "'");
            retValue = string.Format("\"{0}\"", retValue);
            retValue = retValue.Replace(Environment.NewLine, "\" & vbNewLine & \"");
            retValue = retValue.Replace(@"""""", @"""");
            retValue = retValue.Replace("\n", "\" & vbNewLine & \"");
          }
        }
        else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
        {
          // An empty or null annotation becomes the two-character literal "" in macro mode and an
          // empty string otherwise, so the getter never returns null.
          retValue = string.Format("\"{0}\"", retValue);
        }
        return retValue;
      }
      set { m_Annotation = value; }
    }

    public bool ShouldSerializeThisObject()
    {
      return this.Annotation != null;
    }

    internal void Modified()
    {
      this.DateModified = DateTime.UtcNow;
    }

    public Home()
    {
      m_DateCreated = DateTime.UtcNow;
      // DateModified starts at DateTime.MinValue converted to UTC. HomeView.DateModified computes
      // the same value and treats it as never modified.
      DateTime m_dtUTCLocaleValue = DateTime.MinValue;
      m_DateModified = m_dtUTCLocaleValue.ToUniversalTime();
    }
  }

  [ComVisible(false)]
  public class HomeView : ViewModelBase
  {
    private Home HomeObject
    {
      get
      {
        // Every HomeView property goes through here, so the object passed to the constructor must
        // be a ViewModelMainBase, or each access throws.
        if (this.ParametersObject != null && this.ParametersObject is ViewModelMainBase)
          return (this.ParametersObject as ViewModelMainBase).Home;
        else
          throw new System.Exception("Error occured");
      }
    }

    public HomeView(object viewmodelmainbase)
    {
      this.ParametersObject = viewmodelmainbase;
    }

    public string Name
    {
      get
      {
        return this.HomeObject.Name;
      }
      set
      {
        this.HomeObject.Name = value;
        this.OnPropertyChanged("Name");
      }
    }

    public string Description
    {
      get
      {
        return this.HomeObject.Description;
      }
    }

    public string DateCreated
    {
      get
      {
        DateTime dtCreated = HomeObject.DateCreated;
        dtCreated = dtCreated.ToLocalTime();
        return dtCreated.ToString();
      }
    }

    public string DateModified
    {
      get
      {
        string retValue = string.Empty;
        DateTime dtLastModified = HomeObject.DateModified;
        DateTime tmpTime = DateTime.MinValue;
        // A value equal to the constructor's MinValue sentinel means the Home was never modified,
        // which shows as an empty string.
        if (!dtLastModified.Equals(tmpTime.ToUniversalTime()))
        {
          dtLastModified = HomeObject.DateModified;
          dtLastModified = dtLastModified.ToLocalTime();
          retValue = dtLastModified.ToString();
        }
        return retValue;
      }
    }

    public string Annotation
    {
      get
      {
        return this.HomeObject.Annotation;
      }
      set
      {
        this.HomeObject.Annotation = value;
        this.OnPropertyChanged("Annotation");
      }
    }
  }

}
