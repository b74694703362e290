/*
 * COM-visible holder for one parameter's name, type, value and direction, filled by parameter
 * derivation and collected in ParameterList.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

namespace Caltelix.ADONETSupport
{
    [ComVisible(true)]
    [Guid("6ac905cf-f2d2-11d4-9ad8-00b0d0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ADONETSupport.DbParameter")]
    public class DbParameter : _DbParameter
    {
        public string ParameterName { get; set; }
        public DbType DbType { get; set; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; set; }
    }
}
