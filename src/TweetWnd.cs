/*
 * Provides the tweet dialog. The caller passes the token pair through SetTweetKey and the parts of
 * the message through SetData. The Tweet button then posts the text through a new CiTweetEx,
 * records success in the registry flag, optionally opens the user's Twitter page and closes the
 * dialog. The checkbox writes its state to the registry each time it changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace CiTwitP
{
    /// <summary>
    /// つぶやきダイアログ
    /// </summary>
    public partial class TweetWnd : Form
    {
        /// <summary>
        /// アクセストークン
        /// </summary>
        private string strToken = "";
        /// <summary>
        /// アクセストークンシークレット
        /// </summary>
        private string strSecret = "";

        /// <summary>
        /// つぶやきダイアログのコンストラクタ
        /// </summary>
        public TweetWnd()
        {
            InitializeComponent();
        }

        public void SetTweetKey(string strToken, string strSecret)
        {
            this.strToken = strToken;
            this.strSecret = strSecret;
        }

        /// <summary>
        /// つぶやきを作成する(タイトル、短縮URL、画像URLの順に空白で区切る。空のものは含めない)
        /// </summary>
        public void SetData(string strPictureUrl, string strShortUrl, string strTitle)
        {
            // Example: a title of "Page", an empty short URL and a picture URL of "P" give "Page
            // P". The empty part adds no extra space.
            List<string> listText = new List<string>();
            foreach (string str in new string[] { strTitle, strShortUrl, strPictureUrl })
            {
                if (str.Length > 0)
                {
                    listText.Add(str);
                }
            }
            this.tbTweet.Text = String.Join(" ", listText.ToArray());
        }

        /// <summary>
        /// つぶやくボタンのイベントハンドラ
        /// </summary>
        private void btTweet_Click(object sender, EventArgs e)
        {
            CiTweetEx tweet = new CiTweetEx();
            tweet.setTweetAuthArgs(this.strToken, this.strSecret);
            // On failure the dialog stays open with the text intact, so the user can edit it and
            // press the button again.
            if (tweet.CiTwitterUpdateStatus(this.tbTweet.Text) < 0)
            {
                string strMsg = "つぶやきに失敗しました。\r\n内容を確認するか、時間を置いてもう一度つぶやいてください。";
                MessageBox.Show(strMsg, "つぶやきエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // つぶやいたことを起動元に通知
            CiTweetEx.SetTweetFlag(1);

            if (this.cbShowTwitter.Checked == true)
            {
                try
                {
                    // ブラウザを起動
                    Process.Start("http://twitter.com/" + CiTweetEx.LoadScreenName());
                }
                catch (Win32Exception w32e)
                {
                    int w32ErrCode = w32e.ErrorCode;
                }
            }
            this.Close();
        }

        private void btEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbShowTwitter_CheckedChanged(object sender, EventArgs e)
        {
            CiTweetEx.SaveShowTwitterFlag(this.cbShowTwitter.Checked);
        }
    }
}
