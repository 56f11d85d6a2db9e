/*
 * Caches shell file-type names and small icons per extension behind a lazily created shared
 * FileInfoUtility. A cache miss asks SHGetFileInfo once, then stores the result. Type names
 * persist through Load and Save as XML in a Temp folder under the startup path, using
 * SerializableDictionary to write each entry as a KeyValue element. Icons are memory-only because
 * ExtensionIcon is XmlIgnore. Load replaces Instance only when the file exists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;

namespace SearchF
{
  public class SerializableDictionary<Tkey, TValue> : Dictionary<Tkey, TValue>, IXmlSerializable
  {
    public class KeyValue
    {
      private KeyValue() { }
      public KeyValue(Tkey key, TValue value)
      {
        this.Key = key;
        this.Value = value;
      }
      public Tkey Key { get; set; }
      public TValue Value { get; set; }
    }

    #region IXmlSerializable members
    public XmlSchema GetSchema() { return null; }

    /// <summary>
    /// An empty element means an empty dictionary, so only its start tag is consumed; otherwise
    /// KeyValue elements are read until the end tag, which is consumed too.
    /// </summary>
    public void ReadXml(XmlReader reader)
    {
      XmlSerializer xmlSer = new XmlSerializer(typeof(KeyValue));
      bool wasEmpty = reader.IsEmptyElement;
      reader.Read();
      if (wasEmpty)
        return;

      while (reader.NodeType != XmlNodeType.EndElement)
      {
        KeyValue data = xmlSer.Deserialize(reader) as KeyValue;
        // On a duplicate key, the first value read is kept.
        if (data != null && !ContainsKey(data.Key))
          Add(data.Key, data.Value);
      }
      reader.Read();
    }

    public void WriteXml(XmlWriter writer)
    {
      XmlSerializer xmlSer = new XmlSerializer(typeof(KeyValue));
      foreach (Tkey key in this.Keys)
      {
        xmlSer.Serialize(writer, new KeyValue(key, this[key]));
      }
    }
    #endregion
  }


  [Serializable]
  public class FileInfoUtility
  {
    public static readonly string TEMP_FOLDER_NAME = "Temp";
    public static readonly string SETTING_FILE_NAME = "FileInfoCache.xml";

    [NonSerialized]
    private static FileInfoUtility instance;
    /// <summary>
    /// Created on first access; Load swaps in the deserialized object through the setter.
    /// </summary>
    public static FileInfoUtility Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new FileInfoUtility();
        }
        return instance;
      }
      set
      {
        instance = value;
      }
    }

    protected string productVersion = "";
    public string ProductVersion { get { return this.productVersion; } set { this.productVersion = value; } }

    private SerializableDictionary<string, string> _extensionTypeName
        = new SerializableDictionary<string, string>();
    public SerializableDictionary<string, string> ExtensionTypeName { get { return this._extensionTypeName; } set { this._extensionTypeName = value; } }

    private Dictionary<string, Icon> _extensionIcon =
        new Dictionary<string, Icon>();

    public FileInfoUtility()
    {
    }

    public static void Load()
    {
      // パスの作成
      string filePath = System.IO.Path.Combine(
          FileInfoUtility.GetParentTempDirectory(),
          FileInfoUtility.SETTING_FILE_NAME);
      // ファイルストリームを作成して、シリアライズ
      if (File.Exists(filePath))
      {
        using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
        {
          XmlSerializer serializer = new XmlSerializer(typeof(FileInfoUtility));
          // Stays with the current Instance when the file is missing.
          Instance = (FileInfoUtility)serializer.Deserialize(stream);
        }
      }
    }

    public static void Save()
    {
      // バージョン情報の保存をしておく
      // バージョン情報はApplication.ProductVersion(=Assembly.GetEntryAssembly().GetName().Version.ToString()と等価)に書かれているバージョンの情報に基づく。
      Instance.productVersion
          = System.Windows.Forms.Application.ProductVersion;
      // パスの作成
      string filePath = System.IO.Path.Combine(
          FileInfoUtility.GetParentTempDirectory(),
          FileInfoUtility.SETTING_FILE_NAME);
      // ファイルストリームを作成して、シリアライズ
      using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
      {
        XmlSerializer serializer = new XmlSerializer(typeof(FileInfoUtility));
        serializer.Serialize(stream, Instance);
      }
    }

    public static string GetParentTempDirectory()
    {
      // パスの作成
      string filePath = System.IO.Path.Combine(
          System.Windows.Forms.Application.StartupPath,
          FileInfoUtility.TEMP_FOLDER_NAME);

      // フォルダが存在していなかったら作成しておく
      if (Directory.Exists(filePath) == false)
      {
        Directory.CreateDirectory(filePath);
      }
      return filePath;
    }

    /// <summary>
    /// 指定したパスのファイルの種類名を取得します。
    /// </summary>
    public string GetTypeName(string path)
    {
      // Files without an extension get an empty string, so they all share one cached type name.
      string extension = System.IO.Path.GetExtension(path);
      string ret = "";

      if (ExtensionTypeName.ContainsKey(extension))
      {
        ret = ExtensionTypeName[extension];
      }
      else
      {
        lock (ExtensionTypeName)
        {
          // Checked again under the lock because another thread may have added the key after the
          // first check, and Add would throw on a duplicate.
          if (ExtensionTypeName.ContainsKey(extension))
          {
            ret = ExtensionTypeName[extension];
          }
          else
          {
            SHFILEINFO shfi = new SHFILEINFO();
            // 80 null characters give the native call a buffer for the type name.
            shfi.szTypeName = new string(Convert.ToChar(0), 80);
            NativeMethods.SHGetFileInfo(path, 0, out shfi,
                (uint)Marshal.SizeOf(shfi),
                NativeMethods.SHGFI.SHGFI_TYPENAME);
            ret = shfi.szTypeName;
            // The name is cached even when empty, so a failed lookup is not retried.
            ExtensionTypeName.Add(extension, ret);
          }
        }
      }
      return ret;
    }

    public Icon GetExtensionIcon(string extension)
    {
      Icon ret = null;

      if (_extensionIcon.ContainsKey(extension))
      {
        ret = ExtensionIcon[extension];
      }
      else
      {
        SHFILEINFO shfi;
        shfi = new SHFILEINFO();
        // SHGFI_USEFILEATTRIBUTES makes the shell answer from the name alone, so the extension
        // need not name an existing file.
        NativeMethods.SHGetFileInfo(extension, 0, out shfi,
            (uint)Marshal.SizeOf(shfi),
            NativeMethods.SHGFI.SHGFI_ICON
            | NativeMethods.SHGFI.SHGFI_SMALLICON
            | NativeMethods.SHGFI.SHGFI_SYSICONINDEX
            | NativeMethods.SHGFI.SHGFI_OVERLAYINDEX
            | NativeMethods.SHGFI.SHGFI_USEFILEATTRIBUTES);

        // Only successful lookups are cached; a zero handle returns null and is queried again on
        // the next call.
        if (shfi.hIcon != IntPtr.Zero)
        {
          ret = Icon.FromHandle(shfi.hIcon);
          ExtensionIcon.Add(extension, ret);
        }
      }
      return ret;
    }

    [XmlIgnore]
    public Dictionary<string, Icon> ExtensionIcon
    {
      get
      {
        return this._extensionIcon;
      }

      set
      {
        this._extensionIcon = value;
      }
    }
  }
}
