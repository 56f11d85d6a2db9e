/*
 * Dialog that builds an index file on a background task as soon as it is shown and closes itself
 * when that task ends. The Cancel button and closing the window both signal one shared
 * CancellationTokenSource; while _creating is set, closing is refused, so the form closes only
 * after the task has stopped, whether it finished, was cancelled or failed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SearchF
{
    public partial class CreateIndexFileForm : Form
    {
        #region Private Fields

        private readonly string _searchFolder;

        private readonly string _indexFile;

        private readonly string _noIndexFile;

        private readonly CancellationTokenSource _tokenSource = new CancellationTokenSource();

        private bool _creating;

        #endregion Private Fields

        #region Public Constructors

        public CreateIndexFileForm(string searchFolder, string indexFile, string noIndexFile)
        {
            InitializeComponent();

            _searchFolder = searchFolder;
            _indexFile = indexFile;
            _noIndexFile = noIndexFile;
            labelSearchFolder.Text = "フォルダー: " + searchFolder;
            labelIndexFile.Text = "インデックスファイル: " + indexFile;
        }

        #endregion Public Constructors

        #region Private Methods

        //表示されたらインデックスファイルの作成を開始し、終わったら閉じる
        private async void CreateIndexFileForm_Shown(object sender, EventArgs e)
        {
            _creating = true;
            var token = _tokenSource.Token;
            try
            {
                // The token goes to Create and to Task.Run; if cancelled before the task starts,
                // Task.Run throws OperationCanceledException, caught below.
                await Task.Run(() => new IndexFile(_searchFolder, _indexFile, _noIndexFile).Create(token), token);
            }
            catch (OperationCanceledException)
            {
                //中止された
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "インデックスファイルの作成に失敗しました。" + Environment.NewLine + ex.Message, Application.ProductName);
            }
            // Cleared before Close so that FormClosing lets this close through instead of refusing
            // it.
            _creating = false;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _tokenSource.Cancel();
        }

        //作成中に閉じられたら中止して、作成の終了を待つ
        private void CreateIndexFileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_creating)
            {
                _tokenSource.Cancel();
                // The close is refused; once the cancelled task ends, the Shown handler closes the
                // form itself.
                e.Cancel = true;
            }
        }

        #endregion Private Methods
    }
}
