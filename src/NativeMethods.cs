/*
 * Declares the Win32 calls and structure used for shell icons: SHGetFileInfoW fills SHFILEINFO
 * with an icon handle, and DestroyIcon frees that handle.
 */
using System;
using System.Runtime.InteropServices;

namespace SearchF
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        /// <summary>
        /// Fixed inline buffers of 260 and 80 UTF-16 characters make Marshal.SizeOf return the full
        /// native structure size passed as cbFileInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    internal static class NativeMethods
    {
        #region Public Enums

        [Flags]
        public enum SHGFI : uint
        {
            SHGFI_ICON = 0x000000100,
            SHGFI_TYPENAME = 0x000000400,
            SHGFI_SYSICONINDEX = 0x000004000,
            SHGFI_SMALLICON = 0x000000001,
            SHGFI_USEFILEATTRIBUTES = 0x000000010,
            SHGFI_OVERLAYINDEX = 0x000000040
        }

        #endregion Public Enums

        #region DllImport

        /// <summary>
        /// The W entry point matches CharSet.Unicode, so path strings marshal as UTF-16.
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Unicode, EntryPoint = "SHGetFileInfoW")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, out SHFILEINFO psfi, uint cbFileInfo, SHGFI uFlags);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DestroyIcon(IntPtr hIcon);

        #endregion DllImport
    }
}
