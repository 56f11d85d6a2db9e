/*
 * Gets a small shell icon for a path through SHGetFileInfo and returns a managed copy that the
 * caller must dispose, or null when the shell gives no icon. The first overload serves files by
 * name, and FolderIconHelper passes directory attributes through the second.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SearchF
{
    internal static class FileIconHelper
    {
        #region Public Methods

        //*****************************************************************************
        //ファイルの小さいアイコンを取得 (useFileAttributes: ファイルを開かず名前だけから取得)
        //*****************************************************************************
        public static Icon GetSmallIcon(string path, bool useFileAttributes)
        {
            // With SHGFI_USEFILEATTRIBUTES and attributes 0, the shell picks the icon from the
            // name alone, so the path need not exist.
            return GetSmallIcon(path, 0, useFileAttributes ? NativeMethods.SHGFI.SHGFI_USEFILEATTRIBUTES : 0);
        }

        //*****************************************************************************
        //SHGetFileInfoで小さいアイコンを取得 (なければnull、呼び出し元で破棄する)
        //*****************************************************************************
        public static Icon GetSmallIcon(string path, uint fileAttributes, NativeMethods.SHGFI flags)
        {
            var shfi = new SHFILEINFO();
            NativeMethods.SHGetFileInfo(path, fileAttributes, out shfi, (uint)Marshal.SizeOf(shfi),
                NativeMethods.SHGFI.SHGFI_ICON | NativeMethods.SHGFI.SHGFI_SMALLICON | flags);
            if (shfi.hIcon == IntPtr.Zero)
            {
                return null;
            }
            // The icon is cloned before DestroyIcon frees the native handle, so the returned Icon
            // stays usable afterwards.
            var icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
            NativeMethods.DestroyIcon(shfi.hIcon);
            return icon;
        }

        #endregion Public Methods
    }
}
