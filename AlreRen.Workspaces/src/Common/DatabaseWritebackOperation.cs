/*
 * Adds connection, table name and given and family name settings to an analytic operation. Each
 * setter returns early when the value is unchanged under ordinal comparison and otherwise stores
 * it and raises a change notification. The class is exposed to COM with a fixed GUID and a
 * late-bound dispatch interface.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.Common {
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[Guid("E86D476D-E8C5-4B8F-9769-208A3DE21F54")]
	public class DatabaseWritebackOperation : AnalyticOperation {
		string _dbConnection;
		public string Connection {
			get { return _dbConnection; }
			set {
				if (String.Equals(_dbConnection, value, StringComparison.Ordinal))
					return;
				_dbConnection = value;
				OnPropertyChanged("Connection");
			}
		}

		string _tableName;
		public string TableName {
			get { return _tableName; }
			set {
				if (String.Equals(_tableName, value, StringComparison.Ordinal))
					return;
				_tableName = value;
				OnPropertyChanged("TableName");
			}
		}

		string _givenNames;
		public string GivenNames {
			get { return _givenNames; }
			set {
				if (String.Equals(_givenNames, value, StringComparison.Ordinal))
					return;
				_givenNames = value;
				// FullName is built from both name parts, so a change to either part announces it
				// as well as the part itself.
				OnPropertyChanged("FullName");
				OnPropertyChanged("GivenNames");
			}
		}

		string _familyName;
		public string FamilyName {
			get { return _familyName; }
			set {
				if (String.Equals(_familyName, value, StringComparison.Ordinal))
					return;
				_familyName = value;
				OnPropertyChanged("FullName");
				OnPropertyChanged("FamilyName");
			}
		}

		public string FullName {
			// string.Format renders null as empty, e.g. given names Ada with no family name yields
			// "Ada " with a trailing space.
			get { return string.Format("{0} {1}", GivenNames, FamilyName); }
		}
	}
}
