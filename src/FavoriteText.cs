/*
 * Pairs a recently used text with a favorite flag; Equals and GetHashCode look only at Text, so
 * list lookups find an entry whatever its flag.
 */
using System;

namespace SearchF
{
    //最近使ったテキストとお気に入りの印
    [Serializable]
    public class FavoriteText
    {
        public string Text { get; set; } = "";

        public bool IsFavorite { get; set; }

        //同じテキストなら同じ項目とみなす
        public override bool Equals(object obj)
        {
            return obj is FavoriteText other && other.Text == Text;
        }

        public override int GetHashCode()
        {
            return Text?.GetHashCode() ?? 0;
        }
    }
}
