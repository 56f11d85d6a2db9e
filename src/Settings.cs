/*
 * Holds application-wide settings in a singleton created on first use, stored as Settings.xml in
 * the program folder through XmlSerializer. Load swaps in a deserialized object only when the file
 * exists; Save stamps the product version and rewrites the file. Two static helpers keep
 * most-recently-used lists newest first and bounded, the second one sparing favorites.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SearchF
{
    [Serializable]
    public class Settings
    {
        /// <summary>
        /// Only a file name; Load, Save and LastWriteTime each combine it with
        /// Application.StartupPath.
        /// </summary>
        public static readonly string SETTING_FILE_NAME = "Settings.xml";

        #region Singleton

        [NonSerialized]
        private static Settings instance;

        [XmlIgnore]
        public static Settings Instance
        {
            get
            {
                // References to Instance taken before Load keep pointing at the old object once
                // Load assigns a new one.
                if (null == instance)
                    instance = new Settings();
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        #endregion Singleton

        #region Public Properties

        //ウィンドウの位置と大きさ
        public Point Location { get; set; } = new Point(100, 100);

        public Size Size { get; set; } = new Size(1000, 600);

        //検索の既定値
        public string IndexFile { get; set; } = "";

        public SearchType SearchType { get; set; } = SearchType.Easy;

        public bool IgnoreCaseEasy { get; set; } = true;

        public bool IgnoreWidthEasy { get; set; } = true;

        public bool IgnoreCaseRegexp { get; set; } = true;

        public bool NoSearchSubFolder { get; set; }

        public bool UseLastPath { get; set; } = true;

        public bool SetFocusPathAtStartup { get; set; }

        public string LastPath { get; set; } = "";

        //インデックスファイルの作成
        public string SearchFolder { get; set; } = "";

        public string DestIndexFile { get; set; } = "";

        public string NoIndexFile { get; set; } = "";

        //スタートアップでの同期までの待ち時間（分）
        public int WaitTimeToSynchronize { get; set; } = 5;

        //最近使ったもの
        public List<string> RecentIndexFiles { get; set; } = new List<string>();

        public List<FavoriteText> RecentPaths { get; set; } = new List<FavoriteText>();

        public List<FavoriteText> RecentNames { get; set; } = new List<FavoriteText>();

        //フォルダーの文字色
        public List<string> FolderPatterns { get; set; } = new List<string>();

        [XmlIgnore]
        public List<Color> ForeColors { get; set; } = new List<Color>();

        //XmlSerializerはColorを保存できないのでHTML形式で保存する
        [XmlArray("ForeColors")]
        public string[] ForeColorsHtml
        {
            // Each entry is a name for named colors, such as Red, or #RRGGBB otherwise, so alpha
            // is dropped; the setter replaces the whole list.
            get { return ForeColors.Select(ColorTranslator.ToHtml).ToArray(); }
            set { ForeColors = value.Select(ColorTranslator.FromHtml).ToList(); }
        }

        //ソートと表示
        public bool SaveSortedColumn { get; set; }

        public int SortedColumnIndex { get; set; } = -1;

        public ListSortDirection SortedDirection { get; set; } = ListSortDirection.Ascending;

        public ViewType ViewType { get; set; } = ViewType.Details;

        //検索結果を開くプログラム
        public List<ProgramProperty> OpeningPrograms { get; set; } = new List<ProgramProperty>();

        //リストのコピー
        public ListItemType ListItemType { get; set; } = ListItemType.All;

        public bool ListWithHeader { get; set; } = true;

        /// <summary>
        /// Verbatim string: the default is the four characters backslash, r, backslash, n, not an
        /// actual line break.
        /// </summary>
        public string ListSeparator { get; set; } = @"\r\n";

        public bool ListWithExtension { get; set; } = true;

        public string ProductVersion { get; set; } = "";

        #endregion Public Properties

        #region Public Methods

        public static void Load()
        {
            var path = Path.Combine(Application.StartupPath, SETTING_FILE_NAME);
            // A missing file is not an error and leaves Instance as it is; a malformed file makes
            // Deserialize throw before Instance is assigned.
            if (File.Exists(path))
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new XmlSerializer(typeof(Settings));
                    // Elements absent from the XML keep the values from the property initializers,
                    // because the serializer starts from a new Settings object.
                    Instance = (Settings)serializer.Deserialize(stream);
                }
            }
        }

        public static void Save()
        {
            Instance.ProductVersion = Application.ProductVersion;

            using (FileStream stream = new FileStream(Path.Combine(Application.StartupPath, SETTING_FILE_NAME), FileMode.Create, FileAccess.Write))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Settings));
                serializer.Serialize(stream, Instance);
            }
        }

        public static DateTime LastWriteTime()
        {
            return new FileInfo(Path.Combine(Application.StartupPath, SETTING_FILE_NAME)).LastWriteTime;
        }

        //*****************************************************************************
        //最近使ったテキストを先頭に追加 (重複は除き、maxを超えた分は削除)
        //*****************************************************************************
        public static void AddRecentText(ref List<string> recentTexts, string text, int max)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // Strings compare ordinally and case-sensitively. Example with max 3: [b, c, d] plus c
            // gives [c, b, d], and then plus a gives [a, c, b, d], trimmed to [a, c, b].
            recentTexts.Remove(text);
            recentTexts.Insert(0, text);
            // With max 0 the list ends empty; a negative max makes RemoveRange throw.
            if (recentTexts.Count > max)
            {
                recentTexts.RemoveRange(max, recentTexts.Count - max);
            }
        }

        //*****************************************************************************
        //最近使ったテキストを先頭に追加 (お気に入りの印は残し、お気に入りは削除しない)
        //*****************************************************************************
        public static void AddRecentFavoriteText(ref List<FavoriteText> recentTexts, string text, int max)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            var favoriteText = new FavoriteText() { Text = text };
            // IndexOf uses FavoriteText.Equals, which ignores IsFavorite, so the existing entry
            // with the same text is found and its flag carries over to the new first entry.
            int index = recentTexts.IndexOf(favoriteText);
            if (index >= 0)
            {
                favoriteText.IsFavorite = recentTexts[index].IsFavorite;
                recentTexts.RemoveAt(index);
            }
            recentTexts.Insert(0, favoriteText);

            //お気に入りでないものを後ろから削除
            for (int i = recentTexts.Count - 1; i > 0 && recentTexts.Count > max; i--)
            {
                if (!recentTexts[i].IsFavorite)
                {
                    recentTexts.RemoveAt(i);
                }
            }
        }

        #endregion Public Methods
    }
}
