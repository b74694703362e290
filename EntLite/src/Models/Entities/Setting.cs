/*
 * Exposed as EntModel.Settings but given no fluent mapping, so EF conventions choose its table and
 * columns, with ID as the key. Its non-nullable int properties are inserted as 0 when left unset.
 */
using System;
using System.Security.Cryptography;

namespace EntLite.Models.Entities
{
    public class Setting
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int OwnerId { get; set; }
        public int DefaultValueId { get; set; }
        public int GroupId { get; set; }
        public Nullable<DateTime> ADate { get; set; }
        public Nullable<DateTime> CDate { get; set; }
        public Nullable<int> CTable { get; set; }
        public Nullable<int> CClrn { get; set; }
        public Nullable<int> RClrn { get; set; }
        public string CValue { get; set; }
        public string RValue { get; set; }



    }
}
