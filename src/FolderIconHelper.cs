/*
 * Gets a small folder icon for a path by telling the shell to treat it as a directory with
 * attribute 0x10, so the folder is not read from disk.
 */
using System.Drawing;

namespace SearchF
{
    internal static class FolderIconHelper
    {
        private const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;

        //*****************************************************************************
        //フォルダーの小さいアイコンを取得 (なければnull、呼び出し元で破棄する)
        //*****************************************************************************
        public static Icon GetSmallFolderIcon(string path)
        {
            return FileIconHelper.GetSmallIcon(path, FILE_ATTRIBUTE_DIRECTORY, NativeMethods.SHGFI.SHGFI_USEFILEATTRIBUTES);
        }
    }
}
