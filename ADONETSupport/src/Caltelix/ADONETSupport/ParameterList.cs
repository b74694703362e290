/*
 * COM-visible ordered list of parameters, backed by a List that exists from construction, so Count
 * starts at 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Caltelix.ADONETSupport
{
    [ComVisible(true)]
    [Guid("6ac905d1-f2d2-11d4-9ad8-00b0d0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ADONETSupport.ParameterList")]
    public class ParameterList : _ParameterList
    {
        private List<_DbParameter> _paramList = new List<_DbParameter>();

        public int Count
        {
            get
            {
                return _paramList.Count;
            }
        }

        public _DbParameter this[int index]
        {
            get
            {
                // Positions are zero-based; an index out of range gets List's
                // ArgumentOutOfRangeException.
                return _paramList[index];
            }
        }

        public void Add(_DbParameter param)
        {
            // Appends at the end with no check for duplicates or null.
            _paramList.Add(param);
        }
    }
}
