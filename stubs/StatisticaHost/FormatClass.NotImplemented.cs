// Stand-in for the STATISTICA host application: the FormatClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class FormatClass
    {
        Border Format.get_Border( BorderPart Part) { throw new NotImplementedException(); }
        void Format.GetFlags(out int BorderFlags, out long FormatFlags, out long FontFlags) { throw new NotImplementedException(); }
        bool Format.ShowDialog( bool Modal, bool ShowCellText) { throw new NotImplementedException(); }
        string Format.NumberFormat { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        HorizontalAlignment Format.HorizontalAlignment { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int Format.VerticalAlignment { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int Format.Orientation { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int Format.Effect3D { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.WrapText { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.MergeCells { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int Format.Blend { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        StaFont Format.Font { get { throw new NotImplementedException(); } }
        string Format.DisplayName() { throw new NotImplementedException(); }
        string Format.Serialize { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        FormatParts Format.OverrideParts { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsNumberFormatIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsHorizontalAlignmentIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsVerticalAlignmentIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsOrientationIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsEffect3DIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsWrapTextIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsMergeCellsIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsFontIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsBlendIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsBorderIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool Format.IsCellTextIncluded { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
