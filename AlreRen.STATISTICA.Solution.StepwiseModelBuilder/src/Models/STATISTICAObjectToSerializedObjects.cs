/*
 * Turns STATISTICA COM graph and spreadsheet objects into serializable model objects. A graph is
 * exported as a BMP to a path that the export call writes back, and a spreadsheet's contents are
 * copied as text. By default each COM object is then released, so callers must not use it
 * afterwards.
 */
using System;

using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using SolteNor;
using System.Runtime.InteropServices;
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
  class STATISTICAObjectToSerializedObjects
  {
    public static SerializedGraph GetGraph(SolteNor.Graph graph, int Img_Width = 0, int Img_Height = 0, bool bReleaseGraph = true)
    {
      SerializedGraph serializedGraph = new SerializedGraph();
      // The path is passed by reference as a one-character placeholder string and read back after
      // ExportEx as the exported file's location.
      object graphpath = new string((char)0, 1);
      object missing = Type.Missing;
      (graph as SolteNor._Graph).ExportEx(global::STATISTICA.FileFormat.ftGraphBMP, ref graphpath, ExportExDestination.edsFile, Img_Width, Img_Height, ExportExDetailLevel.edlDisplaySize, ref missing);
      serializedGraph.FilePath = graphpath as string;
      if (bReleaseGraph) {
        Marshal.ReleaseComObject(graph);
        graph = null;
      }
      return serializedGraph;
    }

    internal static SerializedSpreadsheet GetSpreadsheet(Spreadsheet spreadsheet, bool bReleaseSpreadsheet = true)
    {
      SerializedSpreadsheet serializedSpreadsheet = new SerializedSpreadsheet();
      // The contents are copied before the optional release below, which needs the live COM
      // object.
      serializedSpreadsheet.setSTATISTICASpreadsheet(ref spreadsheet);
      if (bReleaseSpreadsheet) {
        Marshal.ReleaseComObject(spreadsheet);
        spreadsheet = null;
      }

      return serializedSpreadsheet;
    }
  }
}
