namespace SearchF
{
    //検索の種類 (かんたん / 正規表現)
    public enum SearchType
    {
        Easy,
        Regexp
    }
}
