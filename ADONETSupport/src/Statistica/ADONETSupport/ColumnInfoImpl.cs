/*
 * Plain holder for a column's name and type text, filled in by ColumnListImpl.
 */
using System;
using Caltelix.ADONETSupport;

namespace Statistica.ADONETSupport
{
  internal class ColumnInfoImpl
    : ColumnInfo
  {

    public string Name { get; set; }

    public string Type { get; set; }

  }
}
