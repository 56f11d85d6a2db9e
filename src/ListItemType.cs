namespace SearchF
{
    //リストをコピーする項目 (全て / パス / 名前)
    public enum ListItemType
    {
        All,
        Path,
        Name
    }
}
