/*
 * Recognises SOAP faults whose detail starts with an SDMSERROR element, then reads its DESCRIPTION
 * text and hexadecimal HRESULT. Create and IsSDMSError both go through ParseError. Create wraps
 * the parsed values with the original exception, and it returns null when the exception does not
 * parse.
 */
using System;
using System.Runtime.InteropServices;
using System.Web.Services.Protocols;
using System.Xml;

namespace ALREREN.SDMS.ClientLib
{
	[ComVisible(true)]
	[Guid("260270EC-D17A-4669-8AF9-894ECA5EF164")]
	[ClassInterface( ClassInterfaceType.None )]
	public class SDMSError : ISDMSError
    {    
        protected int		m_hr;
		protected string	m_message;
		protected SoapException	m_e;

		public int HResult
		{
			get { return m_hr; }
		}

		public string Message
		{
			get { return m_message; }
		}

		public System.SystemException Exception
		{
			get { return m_e; }
		}

        public SDMSError( SoapException e, int hr, string message )
        {
			m_e  = e; 
			m_hr = hr;
			m_message = message;
        }

		public static SDMSError Create( System.Exception e )
		{
			int hr;
			string message;
			if( ParseError( e, out hr, out message ) )
			{
				// ParseError succeeds only for a SoapException, so this cast is never null here.
				return new SDMSError( e as SoapException, hr, message );
			}
			return null;
		}

		public static bool IsSDMSError( System.Exception e )
		{
			int hr;
			string message;
			return( ParseError( e, out hr, out message ) );
		}

		public static bool ParseError( System.Exception ex, out int hr, out string message )
		{
			hr = 0;
			message = null;
			try
			{
				SoapException e = ex as SoapException;
				// The first child of the detail must be named SDMSERROR, or the fault is not
				// treated as one of these errors.
				if( e == null || e.Detail == null || e.Detail.FirstChild == null
					|| e.Detail.FirstChild.Name.CompareTo( "SDMSERROR" ) != 0 )
				{
					return false;
				}

				XmlNodeList nl = e.Detail.SelectNodes( "/SDMSERROR/DESCRIPTION" );
				message = nl.Item( 0 ).FirstChild.Value;

				nl = e.Detail.SelectNodes( "/SDMSERROR/HRESULT" );
				String hrString = nl.Item( 0 ).FirstChild.Value;
				// The text is read as hex with no 0x prefix and wraps into a signed int. For
				// example, 80004005 gives -2147467259.
				hr = Int32.Parse( hrString, System.Globalization.NumberStyles.AllowHexSpecifier );

				return true;
			}
			catch( System.Exception )
			{
				return false;
			}
		}

    }
}
