/*
 * Holds the description of one dialog control for COM clients: an identifier, a name, the value
 * type it carries, the WPF control name and an automation property. Each field is a plain get/set
 * pair with no validation, so any value, null included, is stored as given.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

using AlreRen.DataMinerNodes;


namespace AlreRen.DataMinerNodes.ViewModel
{
  [Guid("c9e2a153-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
  public class ControlData
  {
    private string m_Name;
    private Type m_ValueType;
    private string m_WPFControlName;
    private string m_AutomationProperty;
    private string m_ControlUID;

    public string Name
    {
      get { return m_Name; }
      set { m_Name = value; }
    }

    public Type ValueType
    {
      get { return m_ValueType; }
      set { m_ValueType = value; }
    }

    public string WPFControlName
    {
      get { return m_WPFControlName; }
      set { m_WPFControlName = value; }
    }

    public string AutomationProperty
    {
      get { return m_AutomationProperty; }
      set { m_AutomationProperty = value; }
    }

    public string ControlUID
    {
      get { return m_ControlUID; }
      set { m_ControlUID = value; }
    }

    public ControlData()
    {
    }

    public ControlData(string uid, string name, Type valuetype, string wpfcontrol, string automationprop)
    {
      this.ControlUID = uid;
      this.Name = name;
      this.ValueType = valuetype;
      this.WPFControlName = wpfcontrol;
      this.AutomationProperty = automationprop;
    }

    /// <summary>
    /// Formats as "Name = ValueType = WPFControlName". ValueType must be set first, because its
    /// ToString is called on it directly. A null Name or WPFControlName just formats as empty text.
    /// </summary>
    public override string ToString()
    {
      return string.Format("{0} = {1} = {2}", this.Name, this.ValueType.ToString(), this.WPFControlName);
    }
  }
}
