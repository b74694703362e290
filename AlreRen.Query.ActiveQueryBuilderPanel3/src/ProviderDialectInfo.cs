/*
 * Holds a pair of strings, a provider string and an SQL dialect, and moves them between objects
 * and XML. Clone and copyFrom give another instance the same values, with nulls kept as null.
 * createXML writes a provider_dialect element with provider_string and sql_dialect children, and
 * readFromXML reads those same names back from a reader.
 */
using System;
using System.Xml;

namespace AlreRen.Query.ActiveQueryBuilderPanel3
{
public class ProviderDialectInfo : ICloneable
{
    public ProviderDialectInfo()
    { }

    public ProviderDialectInfo( String provider_string, String dialect )
    {
        this.ProviderString = provider_string;
        this.Dialect = dialect;
    }

    public String ProviderString { get; set; }
    public String Dialect        { get; set; }

    /// <summary>
    /// Builds an empty instance and fills only the non-null properties, so null values stay null in
    /// the copy.
    /// </summary>
    public Object Clone()
    {
        ProviderDialectInfo x = new ProviderDialectInfo();

        if ( Dialect != null )
            x.Dialect = (String) (Dialect.Clone());

        if ( ProviderString != null )
            x.ProviderString = (String) (ProviderString.Clone());

        return x;
    }

    /// <summary>
    /// newInfo must not be null, since its properties are read without a check.
    /// </summary>
    public void copyFrom( ProviderDialectInfo newInfo )
    {
        if ( newInfo.Dialect == null )
            Dialect = null;
        else
            Dialect = (String)(newInfo.Dialect.Clone());

        if ( newInfo.ProviderString == null )
            ProviderString = null;
        else
            ProviderString = (String)(newInfo.ProviderString.Clone());
    }

    /// <summary>
    /// The element is created but not attached; the caller must append it to the document.
    /// </summary>
    public XmlElement createXML( XmlDocument xmlDoc )
    {
        XmlElement ret = xmlDoc.CreateElement( "provider_dialect" ), el;

        el = xmlDoc.CreateElement( "provider_string" );
        el.AppendChild( xmlDoc.CreateTextNode( ProviderString ) );
        ret.AppendChild( el );

        el = xmlDoc.CreateElement( "sql_dialect" );
        el.AppendChild( xmlDoc.CreateTextNode( Dialect ) );
        ret.AppendChild( el );

        return ret;
    }

    public void readFromXML( XmlTextReader reader )
    {
        // Clearing first means any child missing from the XML, or one with no text, reads back as
        // null.
        ProviderString = Dialect = null;   
        String name = null;     

        while ( reader.Read() )
        {
            switch ( reader.NodeType )
            {                                                                 
                case XmlNodeType.Element:
                    name = reader.Name;
                break;

                case XmlNodeType.EndElement:
                    // Stops at the closing provider_dialect tag, so the reader should be at or
                    // inside that element; otherwise reading runs to the end of the input.
                    if ( reader.Name.Equals( "provider_dialect" ) )
                        return;
                break;

                case XmlNodeType.Text:
                    if ( name != null )
                    {
                        if ( name.Equals( "provider_string" ) )
                            ProviderString = reader.Value;
                        else
                        if ( name.Equals( "sql_dialect" ) )
                            Dialect = reader.Value;
                    }
                    // Clearing the name means only the first text node after an opening tag is
                    // taken.
                    name = null;
                break;
            }
        }
    }
}
}
