namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values are positional from zero, so the order must match the host's type library and new
    /// members may only go at the end.
    /// </summary>
    public enum FileFormat : int
    {
        scSTA, scSTG, scSTR, scSTW, scSMX, scSTA5, scXLS, scXLSX, scDBF, scPOR, scWK1, scWK3, scWQ1, scTXT, scHTML, scRTF,
        scXML, scBMP, scJPG, scPNG, scWMF, scGIF, scXMLVerbose, scXMLOld, scEMF, scTIFF, scXMLVerbose2, scSVG, scSTACompressed, scSTACompressedBase64, scYAML,
        // the names stat.exe uses
        png = scPNG, svg = scSVG,
        // named by the Stepwise Model Builder; values not confirmed
        ftGraphBMP = scBMP,
        ftColumnsInCol = 31,
        // the names the Weight of Evidence solution uses: a spreadsheet's serialized content, its plain text and a PNG
        wjournal = scSTACompressedBase64, SERIAL_STRING = scSTACompressedBase64, Psp = scSTACompressedBase64,
        fsPlainText = scTXT, CSVText = scTXT, ffIMAGE_PNG = scPNG,
        // names used by sta_net_DMModel; values not confirmed by the type library
        FileFormat_HCO = 32,
    }
}
