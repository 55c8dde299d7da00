/*
 * Authenticates a Twitter user name and password through CiTweetEx's xAuth call and exposes the
 * resulting token, secret and screen name as properties that the caller reads after ShowDialog
 * returns. Only when all three are non-empty does it save them with CiTweetEx.SaveTokenAndSecret.
 * Each option checkbox saves its state through CiTweetEx as soon as it changes. The picture and
 * link labels open web pages in the default browser.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Web;

namespace CiTwitP
{
    /// <summary>
    /// アクセストークン取得ダイアログ(/Setup指定時)
    /// </summary>
    public partial class SetupUserInfo : Form
    {
        /// <summary>
        /// アクセストークン
        /// </summary>
        private string _AccessToken = "";
        /// <summary>
        /// アクセストークンシークレット
        /// </summary>
        private string _AccessTokenSecret = "";
        /// <summary>
        /// スクリーンネーム
        /// </summary>
        private string _ScreenName = "";
        /// <summary>
        /// tweet用
        /// </summary>
        private CiTweetEx tweet = new CiTweetEx();

        /// <summary>
        /// アクセストークンのプロパティ
        /// </summary>
        public string AccessToken
        {
            // Plain wrappers over the fields; the values stay empty until an authentication
            // attempt fills them.
            set { this._AccessToken = value; }
            get { return this._AccessToken; }
        }

        /// <summary>
        /// アクセストークンシークレットのプロパティ
        /// </summary>
        public string AccessTokenSecret
        {
            set { this._AccessTokenSecret = value; }
            get { return this._AccessTokenSecret; }
        }

        /// <summary>
        /// スクリーンネームのプロパティ
        /// </summary>
        public string ScreenName
        {
            set { this._ScreenName = value; }
            get { return this._ScreenName; }
        }

        /// <summary>
        /// アクセストークン取得ダイアログのコンストラクタ
        /// </summary>
        public SetupUserInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 認証ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSetup_Click(object sender, EventArgs e)
        {
            // If either box is empty the click does nothing, and no message is shown.
            string id = this.tbID.Text;
            string pw = this.tbPw.Text;

            // ユーザー名とﾊﾟｽﾜｰﾄﾞの入力判定
            if (id.Length > 0 && pw.Length > 0)
            {
                // tweet用の認証情報を初期化
                String strOauthToken = "";
                String strOauthTokenSec = "";
                Int32 intRc = -1;
                // Clears the shared CiTweetEx instance's token pair so that the xAuth request
                // starts without any earlier credentials.
                this.tweet.setTweetAuthArgs(strOauthToken, strOauthTokenSec);

                // ユーザー名とパスワードを使いOAuth認証を行う
                intRc = tweet.CiTwitterGetxAuthAccessToken(id, pw);
                // 認証結果を判定
                if (intRc < 0)
                {
                    // ユーザー名とパスワードが間違っているのでエラー
                    string strMsg = "Twitterのユーザー認証に失敗しました。\r\nIDとﾊﾟｽﾜｰﾄﾞを入力しなおすか、時間を置いてもう一度認証をおこなってください。";
                    MessageBox.Show(strMsg, "Capture It! - 認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // トークンを初期化しておく
                    this.AccessToken = "";
                    this.AccessTokenSecret = "";
                    // Returning here leaves ScreenName and the label as they were after any
                    // earlier attempt.
                    return;
                }
                // アクセストークンとアクセストークンシークレットを取得
                this.AccessToken = tweet.Token;
                this.AccessTokenSecret = tweet.TokenSecret;

                // The label is updated whenever a name comes back, even if the check below then
                // fails.
                this.ScreenName = tweet.ScreenName;
                if (this.ScreenName.Length > 0)
                {
                    this.lbScreenName.Text = this.ScreenName;
                }
                // ユーザー認証の結果を判定
                if (this.AccessToken.Length > 0 && this.AccessTokenSecret.Length > 0 && this.ScreenName.Length > 0)
                {
                    // ユーザー情報を保存
                    CiTweetEx.SaveTokenAndSecret(this.AccessToken, this.AccessTokenSecret, this.ScreenName);

                    // 認証に成功したことを通知
                    string strMsg = "Twitterのユーザー認証に成功しました。\r\n設定ダイアログを閉じて\"ｷｬﾌﾟﾁｬしてつぶやく\"機能をご利用ください。";
                    MessageBox.Show(strMsg, "Capture It! - 認証完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    string strMsg = "Twitterのユーザー認証に失敗しました。\r\nIDとﾊﾟｽﾜｰﾄﾞを入力しなおすか、時間を置いてもう一度認証をおこなってください。";
                    MessageBox.Show(strMsg, "Capture It! - 認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // トークンを初期化しておく
                    this.AccessToken = "";
                    this.AccessTokenSecret = "";
                }
            }
        }

        /// <summary>
        /// アクセストークンを取得する
        /// </summary>
        /// <param name="Token">アクセストークンを格納する変数(戻り値)</param>
        /// <param name="Secret">アクセストークンシークレットを格納する変数(戻り値)</param>
        /// <param name="Screenname">スクリーンネームを格納する変数(戻り値)</param>
        public void GetAccessTokenAndSecret(out string Token, out string Secret, out string Screenname)
        {
            // Gives the same values as reading the three properties one by one.
            Token = this.AccessToken;
            Secret = this.AccessTokenSecret;
            Screenname = this.ScreenName;
        }

        /// <summary>
        /// 閉じるボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btEnd_Click(object sender, EventArgs e)
        {
            // Closing leaves the properties as set, so the caller still reads the result of the
            // last attempt.
            this.Close();
        }

        private void cbConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // Saves on every change, including when the caller sets Checked from code and the
            // value actually changes.
            CiTweetEx.SaveConfirmFlag(this.cbConfirm.Checked);
        }

        private void cbUrl_CheckedChanged(object sender, EventArgs e)
        {
            CiTweetEx.SaveShortUrlFlag(this.cbUrl.Checked);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            string url = "http://twitter.com/";
            // Appends the stored screen name to the base address so the user's profile opens; with
            // no stored name the base page opens.
            string sn = CiTweetEx.LoadScreenName();
            if (sn.Length > 0)
            {
                url += sn;
            }
            // Process.Start opens the address with the default handler. A Win32Exception is caught
            // so a failed launch does not end the dialog, and the error code is not shown.
            try
            {
                // 直接ウィンドウを生成
                Process.Start(url);
            }
            catch (Win32Exception w32e)
            {
                int w32ErrCode = w32e.ErrorCode;
            }
        }

        private void cbTitle_CheckedChanged(object sender, EventArgs e)
        {
            CiTweetEx.SaveTitleFlag(this.cbTitle.Checked);
        }

        private void cbShowTwitter_CheckedChanged(object sender, EventArgs e)
        {
            CiTweetEx.SaveShowTwitterFlag(this.cbShowTwitter.Checked);
        }

        private void ltHashTagCaptit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // "%23" is the URL encoding of "#", so this searches for the #captit hashtag.
            String HashTag = "http://twitter.com/#search?q=%23captit";
            try
            {
                Process.Start(HashTag);
            }
            catch (Win32Exception w32e)
            {
                int w32ErrCode = w32e.ErrorCode;
            }
        }

        private void CaptitTwitterAc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String CaptitTwitterAc = "http://twitter.com/captit";
            // Uses the same catch as the other browser links, so a failed launch is silent.
            try
            {
                // ブラウザを起動
                Process.Start(CaptitTwitterAc);
            }
            catch (Win32Exception w32e)
            {
                int w32ErrCode = w32e.ErrorCode;
            }
        }
    }
}
