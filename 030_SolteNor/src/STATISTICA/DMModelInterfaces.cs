namespace STATISTICA
{
    using System.Runtime.InteropServices;

    // Host interfaces and enums named by sta_net_DMModel (034) that no copy of the type library holds.
    // Their GUIDs and DispIds are not known, so they are plain dispatch interfaces; members are those the
    // callers use, values not confirmed by the type library.

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BoxPlot3D
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RangePlot3D
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ScatterWithBox
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PieChart
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface QuantileQuantilePlot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ParallelCoordinatePlot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MissingDataRangePlot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface XYZPlot3D
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface StaDoc
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface StaDocument
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface TernaryPlot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface VariabilityPlot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ScatterWithHistogram
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface STBarColumnPlot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RangePlot2D
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PlotAxisOptions
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface NamedProperty
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MatrixPlot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BarColumnPlot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Bagplot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface InputSpreadsheetEx
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IQuerySpreadsheet
    {
    }

    public enum RegressionBandOption
    {
        NoBands = 0,
        Confidence = 1,
        Prediction = 2,
    }

    public enum TypeOfVariabilityPlot
    {
        TypeOfVariabilityBoxPlot = 0,
        TypeOfVariabilityWhisker = 1,
        TypeOfVariabilityFloatingBar = 2,
        TypeOfVariabilitySupportingBar = 3,
    }
}
