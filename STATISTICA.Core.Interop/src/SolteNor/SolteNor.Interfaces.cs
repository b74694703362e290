namespace SolteNor
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Interfaces that this library's members return or take. Their Guids are not confirmed.

    [ComImport]
    [Guid("EA01E92D-D0AD-5565-82B9-39210BA42164")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AxisParameters
    {
    }

    [ComImport]
    [Guid("8D495EAE-824D-5569-B6D7-B3F5E06A656E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AxisParametersStyle
    {
    }

    [ComImport]
    [Guid("CAFB582E-B93E-58B4-95A3-FF788C2A74FD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AxisScaling
    {
    }

    [ComImport]
    [Guid("1156B045-8F8D-5ED7-B38B-145DAF495B06")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AxisScalingStyle
    {
    }

    [ComImport]
    [Guid("32009009-199B-5C5F-B8F4-FF19C525E863")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Colors
    {
    }

    [ComImport]
    [Guid("1AD13EE1-7F9B-5261-8C0C-F0EE9C99F173")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ColorsStyle
    {
    }

    [ComImport]
    [Guid("2B28C4D1-DAD5-5B1B-884B-49136B4EB92F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ConfidenceBands
    {
    }

    [ComImport]
    [Guid("72338D2B-1A43-5174-9171-615B35E1A31D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CustomFunction2DParameters
    {
    }

    [ComImport]
    [Guid("33D2D424-E49D-5E79-B63B-37491EF48A2B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CustomFunction2DParametersStyle
    {
    }

    [ComImport]
    [Guid("C3363DBB-3DE9-57A8-B044-1FDF661AB069")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CustomFunction3DParameters
    {
    }

    [ComImport]
    [Guid("A0161D3B-1442-57EE-904D-A869B8075B62")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Fit3D
    {
    }

    [ComImport]
    [Guid("9A57FFE0-01B9-518D-82B6-782FDCDC4AD2")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface FitAttributes
    {
    }

    [ComImport]
    [Guid("CF7AB9A9-2DCF-59F0-9985-700E35F4D8EF")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface FitParameters
    {
    }

    [ComImport]
    [Guid("BA9008CE-AA9A-51F3-8737-2C039DAF1096")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Functions2D
    {
    }

    [ComImport]
    [Guid("1478BD24-BE8B-53A0-AAE4-3BA3245A7B53")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Functions3D
    {
    }

    [ComImport]
    [Guid("9CADD2E6-F6B9-5EDD-B8D1-F8B9527A5E22")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface FunctionsStyle
    {
    }

    [ComImport]
    [Guid("1B7DF38E-A77E-5DE7-A118-811549C1E907")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface GraphBorder
    {
    }

    [ComImport]
    [Guid("394F3417-E2D5-5880-81BE-154CD6A65947")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NormalProbabilityType
    {
    }

    [ComImport]
    [Guid("D864B74A-81DC-5EE4-A5DA-3FCE1168DAC9")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NormalProbabilityTypeStyle
    {
    }

    [ComImport]
    [Guid("327D1778-4967-5E03-A1E7-8D8214224431")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NumberFormat
    {
    }

    [ComImport]
    [Guid("4EC34452-0247-5BCA-B73D-5F21DFDE32BC")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NumberFormatStyle
    {
    }

    [ComImport]
    [Guid("68858F11-BBF2-5A84-AB82-C3903CBF6086")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface OLEControl
    {
    }

    [ComImport]
    [Guid("62087EC4-2C2A-56F4-A0D5-58BE8838C14C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Plot2DAttributes
    {
    }

    [ComImport]
    [Guid("503FCF79-88EC-54EA-B8FE-30BCB5A24562")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Plot2DSequential
    {
        // Called by the Stepwise Model Builder; DispIds not confirmed.
        [DispId(1610809344)]
        int CasesCount { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809344)] get; }

        /// <summary>
        /// The plot's variable at position pos (1 = X, 2 = Y).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Variable get_Variable([In] int pos);

        [DispId(1610809346)]
        bool DisplayMarkers { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809346)] set; }

        [DispId(1610809347)]
        bool DisplayLine { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809347)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809347)] set; }

        [DispId(1610809348)]
        PlotLegendType LegendType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809348)] set; }

        [DispId(1610809349)]
        LineType Line { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610809349)] get; }
    }

    [ComImport]
    [Guid("367F42E8-D18E-5122-8527-94898631CF91")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Plot2DSimpleAttributes
    {
    }

    [ComImport]
    [Guid("04927813-6ACB-5FE6-9916-F2C91479F2AD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Plot3DAttributes
    {
    }

    [ComImport]
    [Guid("343AB365-2C5D-5973-91BA-EE28B5CB9571")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Plot3DLines
    {
    }

    [ComImport]
    [Guid("87FCD3A4-2962-51BF-8B00-E2073DAC5108")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Plot3DSequentialAttributes
    {
    }

    [ComImport]
    [Guid("A10CF7CA-71A8-56B9-8FB1-CB1030CB6B41")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PlotPieAttributes
    {
    }

    [ComImport]
    [Guid("30413545-94C8-531B-9EA6-A538359C5D31")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PlotStyle
    {
    }

    [ComImport]
    [Guid("338500BE-EC7A-537A-997B-7890D4C3E8B8")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PolylineParameters
    {
    }

    [ComImport]
    [Guid("CDEEB9A1-E5E8-5021-81EF-7FE738C382E1")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ProbabilityProbabilityType
    {
    }

    [ComImport]
    [Guid("50BCC77D-0FFC-5C1B-8142-E968416C5E89")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ProbabilityProbabilityTypeStyle
    {
    }

    [ComImport]
    [Guid("BCF02E96-560E-5B16-8C4E-142002AFE7A6")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface QuantileQuantileType
    {
    }

    [ComImport]
    [Guid("68290145-D480-503C-BB94-42CF130112B6")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface QuantileQuantileTypeStyle
    {
    }

    [ComImport]
    [Guid("5528A0B6-D9A8-514A-8780-F11B1C324CC6")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface RangeplotTypeStyle
    {
    }

    [ComImport]
    [Guid("077C3C20-6D65-5E2D-89BD-0530B5491A7E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ReferenceLine
    {
    }

    [ComImport]
    [Guid("0482A9E8-DA77-5315-9B44-D599C3D4E828")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Special3DAttributesStyle
    {
    }

    [ComImport]
    [Guid("31F6BBF9-DE22-5C51-9A65-C9BAF37C8406")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SpecialIcon
    {
    }

    [ComImport]
    [Guid("E3F632D2-E18A-57C2-B58E-A4739AD8C607")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SpecialIconStyle
    {
    }

    [ComImport]
    [Guid("D452C056-4F99-5702-A027-2A36391FCFFF")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface StatisticsStyle
    {
    }

    [ComImport]
    [Guid("2FD90CE2-DD2D-5801-9542-2B0335B6A2B1")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SurfaceStyle
    {
    }

    [ComImport]
    [Guid("FE681DE6-29B0-5C3B-9B68-04C0CE8BBBFB")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface TernaryPlotType
    {
    }

    [ComImport]
    [Guid("0DB994FA-5605-594A-9234-FE5936ADA4CF")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface TernaryPlotTypeStyle
    {
    }
}
