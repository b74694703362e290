using System;
using System.Xml;

namespace AlreRen.Query.ActiveQueryBuilderPanel3
{
/// <summary>
/// One data source of the query data: its name and whether it is a system data source, saved and
/// restored as a "datasource" XML element.
/// </summary>
public class DataSourceInfo
{
    public String  Name   { get; set; }
    public Boolean System { get; set; }

    public XmlElement createXML( XmlDocument xmlDoc )
    {
        XmlElement ret = xmlDoc.CreateElement( XmlConst.EN_DATASOURCE ), el;

        el = xmlDoc.CreateElement( XmlConst.EN_NAME );
        el.AppendChild( xmlDoc.CreateTextNode( Name ) );
        ret.AppendChild( el );

        el = xmlDoc.CreateElement( XmlConst.EN_SYSTEM );
        el.AppendChild( xmlDoc.CreateTextNode( System ? XmlConst.EV_TRUE : XmlConst.EV_FALSE ) );
        ret.AppendChild( el );

        return ret;
    }

    public void readFromXML( XmlTextReader reader )
    {
        Name = null;
        System = false;
        String name = null;

        while ( reader.Read() )
        {
            switch ( reader.NodeType )
            {
                case XmlNodeType.Element:
                    name = reader.Name;
                break;

                case XmlNodeType.EndElement:
                    if ( reader.Name.Equals( XmlConst.EN_DATASOURCE ) )
                        return;
                break;

                case XmlNodeType.Text:
                    if ( name != null )
                    {
                        if ( name.Equals( XmlConst.EN_NAME ) )
                            Name = reader.Value;
                        else
                        if ( name.Equals( XmlConst.EN_SYSTEM ) )
                            System = reader.Value.Equals( XmlConst.EV_TRUE );
                    }
                    name = null;
                break;
            }
        }
    }
}
}
