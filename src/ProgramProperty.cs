/*
 * Describes a program used to open search results: its path, option text, title and whether it
 * targets folders.
 */
using System;

namespace SearchF
{
    //検索結果を開くプログラム
    [Serializable]
    public class ProgramProperty
    {
        public string ProgramPath { get; set; } = "";

        public string Option { get; set; } = "";

        public string Title { get; set; } = "";

        //フォルダー用ならtrue、ファイル用ならfalse
        public bool ForFolder { get; set; }
    }
}
