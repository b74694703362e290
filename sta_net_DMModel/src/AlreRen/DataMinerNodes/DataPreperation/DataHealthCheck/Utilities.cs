namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    /// <summary>
    /// OLE colors for the missing data plot.
    /// </summary>
    internal static class Utilities
    {
        // Values not confirmed: white plot background and red (the node's highlight color) markers.
        public static int GetInputLegacyColor()
        {
            return 0xFFFFFF;
        }

        public static int GetWarningLegacyColor()
        {
            return 255;
        }
    }
}
