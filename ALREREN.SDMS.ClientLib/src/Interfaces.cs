using System;
using System.Net;
using System.Runtime.InteropServices;

namespace ALREREN.SDMS.ClientLib
{
	// The COM-visible views of the classes that implement them here (SDMSError, WebError, DOCUMENT,
	// FOLDER): the members those classes expose, nothing more.
	[ComVisible(true)]
	public interface ISDMSError
	{
		int HResult { get; }
		string Message { get; }
		System.SystemException Exception { get; }
	}

	[ComVisible(true)]
	public interface IWebError
	{
		WebExceptionStatus Status { get; }
		string Message { get; }
		System.SystemException Exception { get; }
	}

	[ComVisible(true)]
	public interface IDocument
	{
		string DocId { get; }
		string Name { get; }
		string Status { get; }
		string FolderId { get; }
		string Profile { get; }
		string Comment { get; }
		string CheckoutUser { get; }
		string CheckoutLocation { get; }
		string Creator { get; }
		string Path { get; }
		int Revision { get; }
		int CurrentRevision { get; }
		int ApprovedRevision { get; }
		int MajorVersion { get; }
		int MinorVersion { get; }
		int RenditionCount { get; }
		int Permissions { get; }
		int CRC32 { get; }
		object FileSize { get; }
		double CreateDate { get; }
		double CheckoutDate { get; }
		bool Deleted { get; }
		bool Archived { get; }
		double DateModified { get; }
		bool InheritsPermissions { get; }
	}

	[ComVisible(true)]
	public interface IFolder
	{
		string FolderId { get; }
		string ParentId { get; }
		string Name { get; }
		string Path { get; }
		int Permissions { get; }
		int Left { get; }
		int Right { get; }
		double DateModified { get; }
		int DocCount { get; }
		bool InheritsPermissions { get; }
	}

	/// <summary>
	/// A transport failure of the last call (SDMSWebService.WebError), as SDMSError is for SOAP faults.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface( ClassInterfaceType.None )]
	public class WebError : IWebError
	{
		protected WebException m_e;

		public WebError( WebException e )
		{
			m_e = e;
		}

		public WebExceptionStatus Status
		{
			get { return m_e.Status; }
		}

		public string Message
		{
			get { return m_e.Message; }
		}

		public System.SystemException Exception
		{
			get { return m_e; }
		}
	}
}
