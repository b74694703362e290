// Stand-in for ADODB (the ActiveX Data Objects interop assembly; Windows COM, not served): only the
// Connection members AlreRen.Workspaces calls when it edits a connection string. A plain record: it
// keeps the provider, the connection string and the properties set on it, and opens nothing.
using System;
using System.Collections.Generic;

namespace ADODB
{
	public class Connection
	{
		private readonly Properties properties = new Properties();

		public string Provider { get; set; }

		public string ConnectionString { get; set; }

		public Properties Properties
		{
			get { return properties; }
		}
	}

	public class Properties
	{
		private readonly Dictionary<string, Property> items = new Dictionary<string, Property>(StringComparer.OrdinalIgnoreCase);

		public Property this[object index]
		{
			get
			{
				string name = Convert.ToString(index);
				Property p;
				if (!items.TryGetValue(name, out p))
					items[name] = p = new Property();
				return p;
			}
		}
	}

	public class Property
	{
		public object Value { get; set; }
	}
}
