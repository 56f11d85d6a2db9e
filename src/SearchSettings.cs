/*
 * Keeps one shared settings object holding the search properties and the product version, and
 * persists it as XML in the application's startup folder. Load replaces the shared instance with
 * the file's contents, and Save stamps the running version before writing. Until Load succeeds,
 * the Instance getter lazily supplies an empty object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SearchF
{
	[Serializable]
	public class SearchSettings
	{
		public static readonly String SETTING_FILE_NAME = "SearchSettings.xml";

		#region Singleton

		[NonSerialized]
		static SearchSettings instance;

		[XmlIgnore]
		public static SearchSettings Instance
		{
			get
			{
				if (null == instance)
					instance = new SearchSettings();
				return instance;
			}
			set
			{
				instance = value;
			}
		}

		#endregion

		public List<SearchProperty> SearchProperties 
		{
			get { return searchProperties; }
			set { searchProperties = value; }
		}

		private List<SearchProperty> searchProperties = new List<SearchProperty>();

		public string ProductVersion
		{
			get { return productVersion; }
			set { productVersion = value; }
		}

		protected string productVersion = "";

		public SearchSettings()
		{
		}

		public static void Load()
		{
			var path = Path.Combine(Application.StartupPath, SETTING_FILE_NAME);
			if (File.Exists(path))
			{
				using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					var serializer = new XmlSerializer(typeof(SearchSettings));
					// Load swaps in a new object rather than filling the existing one, so
					// references taken from Instance before Load still point to the old settings.
					Instance = (SearchSettings)serializer.Deserialize(stream);
				}
			}
		}

		public static void Save()
		{
			Instance.productVersion = Application.ProductVersion;

			// FileMode.Create truncates any existing file, so the whole file is rewritten each
			// time.
			using (FileStream stream = new FileStream(Path.Combine(Application.StartupPath, SETTING_FILE_NAME), FileMode.Create, FileAccess.Write))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(SearchSettings));
				serializer.Serialize(stream, Instance);
			}
		}

		public static DateTime LastWriteTime()
		{
			return new FileInfo(Path.Combine(Application.StartupPath, SETTING_FILE_NAME)).LastWriteTime;
		}
	}
}
