/*
 * Base for serializable model objects: holds an optional IModel and an integer flag set, initially
 * 1, that subclasses test to choose what gets serialized.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [ComVisible(false)]
  public abstract class ModelBase
  {
    #region Model
    private IModel m_Model = null;

    internal IModel Model
    {
      get { return m_Model; }
      set { m_Model = value; }
    }
    #endregion Model

    #region XMLSerializationFlag
    private int m_XMLSerializationFlag = 1;

    [XmlIgnore()]
    internal virtual int XMLSerializationFlag
    {
      get { return m_XMLSerializationFlag; }
      set { m_XMLSerializationFlag = value; }
    }

    internal bool IsFlagSet(XMLSerializationIdentifiers flag)
    {
      // True only when every bit of flag is set. With XMLSerializationFlag 3, flag 1 passes and
      // flag 5 fails.
      return (this.XMLSerializationFlag & (int)flag) == (int)flag;
    }

    #endregion XMLSerializationFlag
  }
}
