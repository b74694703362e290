/*
 * Static helpers that parse an XML string, or walk an XElement, and pull out element values or
 * elements by name, child text or attribute. Every string overload parses its input anew, and
 * malformed XML throws from the parser. Lists come back in document order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;


namespace AlreRen.DataMinerNodes.ViewModel
{
  public class XMLParser
  {
    /// <summary>
    /// Collects all values for elements matching NodeName
    /// </summary>
    /// <param name="xmldata">XML to parse</param>
    /// <param name="NodeName">Value element name to match</param>
    /// <returns>List containing all ordered matching values found</returns>
    public static List<string> GetNodeValue(string xmldata, string NodeName)
    {
      List<string> retval = new List<string>();

      XmlDocument docx = new XmlDocument();
      // Without a resolver, external resources referenced by the document are not fetched while
      // loading.
      docx.XmlResolver = null;
      docx.LoadXml(xmldata);

      // Matches elements of this name at any depth. InnerText joins the text of all their
      // descendants.
      foreach (XmlNode node in docx.GetElementsByTagName(NodeName))
      {
        retval.Add(node.InnerText);
      }
      return retval;
    }

    public static List<string> GetInnerNodeValue(string xmldata, string NodeName)
    {
      List<string> PLux = new List<string>();
 
      System.Xml.Linq.XDocument xmlDoc = System.Xml.Linq.XDocument.Parse(xmldata);

      // Only the first element named NodeName is used, and First throws when there is none. Each
      // direct child contributes its full text.
      foreach (XElement element in xmlDoc.Descendants(NodeName).First().Elements())
      {
      
        PLux.Add(element.Value);
      }
      return PLux;
    }

    public static List<List<XElement>> GetDescendantNodesMatchingNames(string xmldata, string ParentNodeName, List<string> DescendantNodeNames)
    {
      List<List<XElement>> PLux = new List<List<XElement>>();

      System.Xml.Linq.XDocument xmlDoc = System.Xml.Linq.XDocument.Parse(xmldata);

      foreach (XElement ParentNode in xmlDoc.Descendants(ParentNodeName)){
        List<XElement> rowElements = new List<XElement>();
        // Each name adds the first matching descendant, and names with no match add nothing. Rows
        // can therefore be shorter than DescendantNodeNames, and positions need not line up.
        foreach (string NodeName in DescendantNodeNames)
        {
          List<XElement> Descendant = null;
          Descendant = ParentNode.Descendants(NodeName).ToList();
          if (Descendant != null && Descendant.Capacity >= 1)
            rowElements.Add(Descendant[0]);
        }
        PLux.Add(rowElements);
      }

      return PLux;
    }

    public static XElement GetParentNodeWithMatchingDescendantNodes(string xmldata, string ParentNodeName, List<KeyValuePair<string, string>> DescendantNodeNameAttributes)
    {
      XElement retval = null;
      System.Xml.Linq.XDocument xmlDoc = System.Xml.Linq.XDocument.Parse(xmldata);

      foreach (XElement ParentNode in xmlDoc.Descendants(ParentNodeName))
      {
        int Counter = 0;
        // Counts pairs whose first descendant named Key has text equal to Value. Example: pairs
        // (Id, 7) and (Type, A) need a parent whose first Id reads 7 and first Type reads A,
        // giving Counter 2.
        foreach (KeyValuePair<string, string> NodeNameValuePair in DescendantNodeNameAttributes)
        {
          List<XElement> Descendant = null;
          Descendant = ParentNode.Descendants(NodeNameValuePair.Key).ToList();
          if (Descendant != null && Descendant.Capacity >= 1)
          {
            if (Descendant[0].Value == NodeNameValuePair.Value)
              Counter++;
          }
        }

        // Returns the first parent where all pairs match, else null. An empty pair list matches
        // the first parent.
        if (Counter == DescendantNodeNameAttributes.Count)
        {
          retval = ParentNode;
          break;
        }
      }

      return retval;
    }

    public static List<List<XElement>> GetDescendantNodesMatchingAttribute(string xmldata, string ParentNodeName, string DescendantNodeName, KeyValuePair<string, string> AttributeValuePair)
    {
      List<List<XElement>> PLux = new List<List<XElement>>();

      System.Xml.Linq.XDocument xmlDoc = System.Xml.Linq.XDocument.Parse(xmldata);

      foreach (XElement ParentNode in xmlDoc.Descendants(ParentNodeName))
      {
        List<XElement> rowElements = new List<XElement>();
        // A missing attribute casts to null, so it matches only when AttributeValuePair.Value is
        // null. Parents without matches still add an empty row.
        rowElements = ParentNode.Descendants(DescendantNodeName)
                .Where(el => (string)el.Attribute(AttributeValuePair.Key) == AttributeValuePair.Value)
                .ToList();
        PLux.Add(rowElements);
      }

      return PLux;
    }

    public static List<List<XElement>> GetDescendantNodesMatchingAttribute(XElement xelem, string DescendantNodeName, KeyValuePair<string, string> AttributeValuePair)
    {
      List<List<XElement>> PLux = new List<List<XElement>>();

      if(xelem != null)
      {
        // Every descendant acts as a parent, so nested matches repeat: with a > b > c, a matching
        // c appears in the rows for both a and b. Empty rows are dropped.
        foreach (XElement ParentNode in xelem.Descendants() )
        {
          List<XElement> rowElements = new List<XElement>();
          rowElements = ParentNode.Descendants(DescendantNodeName)
                  .Where(el => (string)el.Attribute(AttributeValuePair.Key) == AttributeValuePair.Value)
                  .ToList();
          if (rowElements.Count> 0)
          {
            PLux.Add(rowElements);
          }
          
        }
      }
      
      return PLux;
    }


    public static String GetDescendantNodeValueWithSiblingMatchingAttribute(XElement ParentNode, string DescendantNodeName, KeyValuePair<string, string> SiblingAttributeValuePair, string ElementName)
    {
      String retval = null;

      if (ParentNode != null)
      {
        foreach (XElement ParentNode1 in ParentNode.Elements(DescendantNodeName))
        {
          // Compares the text of the child element named Key, so each examined element must have
          // that child or this throws. The last match wins, and the result is null when none
          // matches.
          if (ParentNode1.Element(SiblingAttributeValuePair.Key).Value == SiblingAttributeValuePair.Value)
          {
            retval = ParentNode1.Element(ElementName).Value;
          }
      }
    }

      return retval;
    }

    public static List<string> GetDescendantNodeValueWithSiblingMatchingAttribute(string xmldata, string ParentNodeName, KeyValuePair<string, string> SiblingAttributeValuePair, string ElementName)
    {
      // Returns null, not an empty list, when no parent matches.
      List<string> retval = null;

      System.Xml.Linq.XDocument xmlDoc = System.Xml.Linq.XDocument.Parse(xmldata);

      foreach (XElement ParentNode in xmlDoc.Descendants(ParentNodeName))
      {
        if (ParentNode.Element(SiblingAttributeValuePair.Key).Value == SiblingAttributeValuePair.Value)
        {
          if (retval == null)
            retval = new List<String>();
          retval.Add(ParentNode.Element(ElementName).Value);
        }
      }

      return retval;
    }

    public static List<XElement> GetDescendantNodeValueWithSiblingMatchingAttributeAsXElement(string xmldata, string ParentNodeName, KeyValuePair<string, string> SiblingAttributeValuePair, string ElementName)
    {
      List<XElement> retval = null;

      System.Xml.Linq.XDocument xmlDoc = System.Xml.Linq.XDocument.Parse(xmldata);

      foreach (XElement ParentNode in xmlDoc.Descendants(ParentNodeName))
      {
        if (ParentNode.Element(SiblingAttributeValuePair.Key).Value == SiblingAttributeValuePair.Value)
        {
          if (retval == null)
            retval = new List<XElement>();
          // Element returns null when ElementName is absent, so the list can hold null entries.
          retval.Add(ParentNode.Element(ElementName));
        }
      }

      return retval;
    }

    public static List<String> GetDescendantNodeValuePairs(XElement val, string NameTag, string ValueTag, List<String> ExcludeTags)
    {
      List<String> retval = new List<String>();

      if (val != null)
      {
        IEnumerable<XElement> PLux = val.Descendants();
        string row = string.Empty;

        // Walks all descendants of val in document order. Example: for
        // <r><n>Size</n><v>3</v><x>y</x></r> with NameTag n and ValueTag v, the result is "Size -
        // 3" and "x - y".
        foreach (XElement element in PLux)
        {
          // An element is kept only when it is not listed in ExcludeTags.
          bool Keep = true;
          if (ExcludeTags != null)
          {
            foreach (string ExcludeTag in ExcludeTags)
            {
              if (element.Name == ExcludeTag)
                Keep = false;
            }
          }


          if (Keep)
          {
            // A NameTag element starts a row that the next kept element completes: a ValueTag
            // appends its text, and any other element appends its name and text.
            if (element.Name == NameTag)
              row = row + element.Value + " - ";
            else
              if (element.Name == ValueTag)
            {
              row = row + element.Value;
              retval.Add(row);
              row = string.Empty;
            }
            else
            {
              // Elements with children also land here, and their Value includes the text of those
              // children.
              row = row + element.Name + " - " + element.Value;
              retval.Add(row);
              row = string.Empty;
            }
          }
        }
      }
      return retval;
    }
  }
}
