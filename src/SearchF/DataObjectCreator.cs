/*
 * Builds a shell IDataObject for a set of files that share one parent folder. Create turns each
 * path into an ID list, splits it into a cloned parent part and a cloned last-item part, keeps the
 * first parent and every item, and hands them to SHCreateDataObject. The instance owns those
 * buffers until Dispose or the finalizer frees them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.IO;

namespace SearchF
{
  class DataObjectCreator : IDisposable
  {
    ~DataObjectCreator()
    {
      this.Dispose();
    }

    public void Dispose()
    {
      // Setting the list to null makes a second call, such as the finalizer's after an explicit
      // Dispose, do nothing.
      if (item_list != null)
      {
        foreach (IntPtr item in item_list)
        {
          Marshal.FreeCoTaskMem(item);
        }
        item_list.Clear();
        item_list = null;
        Marshal.FreeCoTaskMem(dir);
      }
    }

    /// <summary>
    /// ILFindLastID points inside pidl, so the last item is cloned to outlive the caller freeing
    /// pidl; the result is always true.
    /// </summary>
    private bool Divide(IntPtr pidl, out IntPtr dir, out IntPtr item)
    {
      // pidlの中から最後のIDを除いた部分(dirの部分)をCloneして取り出す.
      dir = ILClone(pidl);
      ILRemoveLastID(dir);

      // pidlから最後のIDを取り出して(itemの部分)をCloneして
      item = ILClone(ILFindLastID(pidl));
      return true;
    }

    public IDataObject Create(List<string> full_path_list)
    {

      foreach (var path in full_path_list)
      {
        IntPtr pidl_full = ILCreateFromPathW(path);
        IntPtr dir_part;
        IntPtr item_part;
        Divide(pidl_full, out dir_part, out item_part);
        Marshal.FreeCoTaskMem(pidl_full);

        // The first path's parent becomes the shared folder; later equal parents are freed as
        // duplicates.
        if (this.dir == IntPtr.Zero)
        {
          this.dir = dir_part;
        }
        else if (ILIsEqual(this.dir, dir_part))
        {
          Marshal.FreeCoTaskMem(dir_part);
        }
        else
        {
          Marshal.FreeCoTaskMem(dir_part);
          Marshal.FreeCoTaskMem(item_part);
          // Items from earlier paths stay in item_list and are freed by Dispose.
          throw new IOException("親ディレクトリ不一致");
        }


        item_list.Add(item_part);
      }

      IntPtr[] items = item_list.ToArray();

      IDataObject data_object;
      Guid riid = typeof(IDataObject).GUID;
      // PreserveSig = false turns a failing HRESULT into an exception instead of a return value.
      SHCreateDataObject(dir, items.Length, items, null, ref riid, out data_object);
      return data_object;
    }


    [DllImport("Shell32.dll", CharSet = CharSet.Ansi)]
    private static extern IntPtr ILClone(IntPtr pidl);

    [DllImport("Shell32.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ILCreateFromPathW(string pszPath);

    [DllImport("Shell32.dll", CharSet = CharSet.Ansi)]
    private static extern IntPtr ILFindLastID(IntPtr pidl);

    [DllImport("Shell32.dll", CharSet = CharSet.Ansi)]
    private static extern bool ILRemoveLastID(IntPtr pidl);

    [DllImport("Shell32.dll", CharSet = CharSet.Ansi, PreserveSig = false)]
    private static extern void SHCreateDataObject(IntPtr pidlFolder, int cidl, IntPtr[] apidl, IDataObject pdtInner, ref Guid riid, out IDataObject ppv);

    [DllImport("Shell32.dll", CharSet = CharSet.Ansi)]
    private static extern bool ILIsEqual(IntPtr pidl1, IntPtr pidl2);



    /// <summary>
    /// Owns the cloned item ID lists, one per path passed to Create.
    /// </summary>
    List<IntPtr> item_list = new List<IntPtr>();
    /// <summary>
    /// Zero until Create processes its first path.
    /// </summary>
    IntPtr dir = IntPtr.Zero;
  }
}
