/*
 * Provides the upload confirmation dialog. Before showing it, the caller sets the file path, the
 * image format and the token pair through the setters. Yes uploads through CiTweetEx and, on
 * success, stores the returned picture URL and sets DialogResult.Yes. No closes the dialog through
 * the DialogResult.No set on its button. The two checkboxes write their states to the registry as
 * they change.
 */
using System;
using System.Windows.Forms;

namespace CiTwitP
{
    /// <summary>
    /// 画像アップロード確認ダイアログ
    /// </summary>
    public partial class UploadPicture : Form
    {
        /// <summary>
        /// 画像ﾌｧｲﾙのパス
        /// </summary>
        private string strFilePath = "";
        /// <summary>
        /// 画像の形式
        /// </summary>
        private string strImageFormat = "";
        /// <summary>
        /// アクセストークン
        /// </summary>
        private string strToken = "";
        /// <summary>
        /// アクセストークンシークレット
        /// </summary>
        private string strSecret = "";
        /// <summary>
        /// アップロードした画像のURL
        /// </summary>
        private string strUrl = "";

        /// <summary>
        /// 画像アップロード確認ダイアログのコンストラクタ
        /// </summary>
        public UploadPicture()
        {
            InitializeComponent();
        }

        public void SetFilePath(string strPath)
        {
            this.strFilePath = strPath;
        }

        public void SetKeys(string strToken, string strSecret)
        {
            this.strToken = strToken;
            this.strSecret = strSecret;
        }

        public void SetImageFormat(string strFormat)
        {
            this.strImageFormat = strFormat;
        }

        /// <summary>
        /// アップロードした画像のURLを取得する
        /// </summary>
        public string GetUrl()
        {
            // This is "" until the Yes button has completed a successful upload.
            return this.strUrl;
        }

        /// <summary>
        /// はいボタンのイベントハンドラ(アップロードして閉じる)
        /// </summary>
        private void btYes_Click(object sender, EventArgs e)
        {
            CiTweetEx tweet = new CiTweetEx();
            tweet.setTweetAuthArgs(this.strToken, this.strSecret);

            // Twitpicでアップロード
            if (tweet.CiTwitpicUploadPicture(this.strFilePath, this.strImageFormat) != 0)
            {
                string strMsg = "画像のアップロードに失敗しました。\r\n時間を置いてもう一度おこなってください。";
                MessageBox.Show(strMsg, "アップロードエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.strUrl = tweet.GetPictureUrl();
            // Setting DialogResult on a modal form closes it, and that value is returned to the
            // caller.
            this.DialogResult = DialogResult.Yes;
        }

        private void cbUrl_CheckedChanged(object sender, EventArgs e)
        {
            CiTweetEx.SaveShortUrlFlag(this.cbUrl.Checked);
        }

        private void cbTitle_CheckedChanged(object sender, EventArgs e)
        {
            CiTweetEx.SaveTitleFlag(this.cbTitle.Checked);
        }
    }
}
