/*
 * Serializable saved search holding title, path, name, index file, search type, matching options,
 * sort state and view type, with defaults of the easy search, details view and no sorting.
 */
using System;
using System.ComponentModel;

namespace SearchF
{
    //お気に入りの検索条件
    [Serializable]
    public class SearchProperty
    {
        public string Title { get; set; } = "";

        public string Path { get; set; } = "";

        public string Name { get; set; } = "";

        public string IndexFile { get; set; } = "";

        public SearchType SearchType { get; set; } = SearchType.Easy;

        public bool IgnoreCase { get; set; }

        public bool IgnoreWidth { get; set; }

        public bool NoSearchSubFolder { get; set; }

        //ソートする列 (-1: ソートしない)
        public int SortedColumnIndex { get; set; } = -1;

        public ListSortDirection SortedDirection { get; set; } = ListSortDirection.Ascending;

        public ViewType ViewType { get; set; } = ViewType.Details;
    }
}
