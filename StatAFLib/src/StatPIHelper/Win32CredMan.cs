using System;
using System.Net;
using System.Runtime.InteropServices;

namespace StatPIHelper
{
    /// <summary>
    /// Reads a credential saved in the Windows credential store (CredRead) under a target name.
    /// Returns null when none is saved; a user name of the form DOMAIN\user is split into domain
    /// and user.
    /// </summary>
    internal static class Win32CredMan
    {
        public enum CredentialType
        {
            Generic = 1,
            DomainPassword = 2,
            DomainCertificate = 3,
            DomainVisiblePassword = 4
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct CREDENTIAL
        {
            public int Flags;
            public int Type;
            public string TargetName;
            public string Comment;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastWritten;
            public int CredentialBlobSize;
            public IntPtr CredentialBlob;
            public int Persist;
            public int AttributeCount;
            public IntPtr Attributes;
            public string TargetAlias;
            public string UserName;
        }

        [DllImport("advapi32.dll", EntryPoint = "CredReadW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredRead(string target, CredentialType type, int reservedFlag, out IntPtr credential);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern void CredFree(IntPtr buffer);

        public static NetworkCredential GetCredentials(string target, CredentialType type)
        {
            if (string.IsNullOrEmpty(target) || !CredRead(target, type, 0, out IntPtr handle))
            {
                return null;
            }
            try
            {
                var credential = (CREDENTIAL)Marshal.PtrToStructure(handle, typeof(CREDENTIAL));
                string password = credential.CredentialBlobSize > 0 ? Marshal.PtrToStringUni(credential.CredentialBlob, credential.CredentialBlobSize / 2) : string.Empty;
                string userName = credential.UserName ?? string.Empty;
                int slash = userName.IndexOf('\\');
                return slash >= 0
                    ? new NetworkCredential(userName.Substring(slash + 1), password, userName.Substring(0, slash))
                    : new NetworkCredential(userName, password);
            }
            finally
            {
                CredFree(handle);
            }
        }
    }
}
