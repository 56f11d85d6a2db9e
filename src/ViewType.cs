namespace SearchF
{
    //結果の表示 (詳細 / 一覧 / 大アイコン / 特大アイコン)
    public enum ViewType
    {
        Details,
        List,
        LargeIcon,
        ExtraLargeIcon
    }
}
