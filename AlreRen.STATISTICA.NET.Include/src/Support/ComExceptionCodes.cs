namespace AlreRen.STATISTICA.NET.Include.Support
{
    /// <summary>
    /// HRESULTs that the host's COM calls report.
    /// </summary>
    public static class ComExceptionCodes
    {
        public const int E_FAIL = unchecked((int)0x80004005);
    }
}
