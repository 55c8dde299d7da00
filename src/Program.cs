/*
 * Reads command-line switches, loads the saved options and token pair through CiTweetEx, and shows
 * SetupUserInfo when no token pair is available or a setup or test run is requested. If an image
 * path was given, it reads the image's size and format, then uploads it either directly or through
 * the UploadPicture confirmation dialog. When that yields a picture URL, or in test mode, it opens
 * TweetWnd with the URL, an optional shortened page URL and an optional title. Finally it can
 * delete the image file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace CiTwitP
{
    /// <summary>
    /// Capture it! twitpic 連携機能
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // コマンドラインの解析
            Boolean bSetup = false;
            Boolean bNoUI = false;
            Boolean bTestMode = false;
            Boolean bDeleteFile = false;
            int intArgsCount = args.Length;
            String strFPath = "";
            String strUrl = "";
            String strTitle = "";
            if (intArgsCount > 0)
            {
                for (int i = 0; i < intArgsCount; i++)
                {
                    String strOption = args[i];
                    // Options are matched by prefix with separate ifs, so one argument can set
                    // only the flag or value it starts with. When a value option repeats, the
                    // later argument wins.
                    if (strOption.StartsWith("/Setup") == true)
                    {
                        // Setup時はSetupUserInfoを出力する
                        bSetup = true;
                    }
                    if (strOption.StartsWith("/F:") == true)
                    {
                        // Substring(3) drops the three-character switch, so "/F:C:\a.png" gives
                        // "C:\a.png".
                        strFPath = strOption.Substring(3);
                    }
                    if (strOption.StartsWith("/U:") == true)
                    {
                        strUrl = strOption.Substring(3);
                    }
                    if (strOption.StartsWith("/T:") == true)
                    {
                        strTitle = strOption.Substring(3);
                    }
                    if (strOption.StartsWith("/Testmode") == true)
                    {
                        // UI動作確認ｵﾌﾟｼｮﾝ
                        bTestMode = true;
                    }
                    if (strOption.StartsWith("/NoUI") == true)
                    {
                        // Uploadするだけｵﾌﾟｼｮﾝ
                        bNoUI = true;
                    }
                    if (strOption.StartsWith("/DF") == true)
                    {
                        // 画像ﾌｧｲﾙを削除するｵﾌﾟｼｮﾝ
                        bDeleteFile = true;
                    }
                }
            }

            // アプリケーションを起動
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 各ﾌﾗｸﾞ、設定値を取得する
            DialogResult DResult = DialogResult.None;
            String AccessToken  = "";			// ｷｬﾌﾟﾁｬﾂｲｯﾀｰ用ｱｸｾｽﾄｰｸﾝ
            String AccessSecret = "";
            // Stored settings are read before any dialog; several are read again later because the
            // dialogs save checkbox changes as they happen.
            String ScreenName   = CiTweetEx.LoadScreenName();
            Boolean CheckDlg    = CiTweetEx.LoadConfirmFlag();
            Boolean ShortUrl    = CiTweetEx.LoadShortUrlFlag();
            String ShortenUrl   = "";
            Boolean ShowTitle   = CiTweetEx.LoadTitleFlag();
            Boolean ShowTwitter = CiTweetEx.LoadShowTwitterFlag();
            // ﾂｲｰﾄﾌﾗｸﾞをｸﾘｱしておく
            CiTweetEx.SetTweetFlag(0);

            // ｺﾏﾝﾄﾞﾗｲﾝｵﾌﾟｼｮﾝ判定
            if(bNoUI == true)
            {
                // UIなしｵﾌﾟｼｮﾝのとき画像確認ﾀﾞｲｱﾛｸﾞを出さない
                CheckDlg = false;
            }

            // In setup or test mode the tokens stay empty, so the block below always shows the
            // authentication dialog.
            if (bSetup == false && bTestMode == false)
            {
                // 保存済みのﾄｰｸﾝを取得する
                AccessSecret = CiTweetEx.LoadSecret();
                AccessToken = CiTweetEx.LoadToken();
            }

            // トークンとシークレットの判定
            if (AccessToken.Length <= 0 || AccessSecret.Length <= 0)
            {
                // Twitter認証ダイアログを作成
                SetupUserInfo Us = new SetupUserInfo();
                // Pre-fills the dialog with the stored options. Its CheckedChanged handlers write
                // each change back through CiTweetEx.
                Us.cbConfirm.Checked = CheckDlg;
                Us.cbUrl.Checked = ShortUrl;
                Us.cbTitle.Checked = ShowTitle;
                Us.cbShowTwitter.Checked = ShowTwitter;

                if (bNoUI == true)
                {
                    // Under /NoUI the confirmation dialog is always skipped, so that option is
                    // greyed out.
                    Us.cbConfirm.Enabled = false;
                }
                if (ScreenName.Length > 0)
                {
                    Us.lbScreenName.Text = ScreenName;
                }

                // ダイアログを表示
                DResult = Us.ShowDialog();
                // Read back after the dialog closes; the tokens are empty unless authentication
                // succeeded in the dialog.
                AccessToken = Us.AccessToken;
                AccessSecret = Us.AccessTokenSecret;
                ScreenName = Us.ScreenName;

                // Reloaded because the dialog may have saved new values; CheckDlg is not reloaded
                // and keeps its earlier value.
                ShortUrl = CiTweetEx.LoadShortUrlFlag();
                ShowTitle = CiTweetEx.LoadTitleFlag();
                ShowTwitter = CiTweetEx.LoadShowTwitterFlag();
            }

            // 画像サイズと種別取得の初期化
            PictureBoxSizeMode psizeMode = PictureBoxSizeMode.CenterImage;
            string strFileExtension = "";
            int intBaseHieght = 0;
            int intBaseWidth = 0;

            // 引数として指定された画像ファイルの確認
            if (strFPath.Length > 0)
            {
                // 画像ﾌｧｲﾙを取得して添付する
                Bitmap bmap = new Bitmap(strFPath);
                // The bitmap is opened only to measure it and find its format.
                if (bmap != null)
                {
                    // 縦・横ｻｲｽﾞを取得する
                    intBaseHieght = bmap.Height;
                    intBaseWidth = bmap.Width;
                    // A side over 270 pixels in either direction switches to Zoom, for example
                    // 300x200 gives Zoom and 200x200 stays CenterImage. This mode is used only by
                    // the upload dialog.
                    if (intBaseHieght > 270 || intBaseWidth > 270)
                    {
                        // Zoom表示に変更
                        psizeMode = PictureBoxSizeMode.Zoom;
                    }

                    // 画像ﾌｧｲﾙの拡張子を得る
                    System.Drawing.Imaging.ImageCodecInfo[] decs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
                    // Matches the image's RawFormat GUID against the installed decoders and keeps
                    // that decoder's FormatDescription, such as "PNG", as the format passed to the
                    // upload.
                    foreach (System.Drawing.Imaging.ImageCodecInfo ici in decs)
                    {
                        // 取得した拡張子を記録する
                        if (ici.FormatID == bmap.RawFormat.Guid)
                        {
                            strFileExtension = ici.FormatDescription;
                        }
                    }
                    // Disposing releases the file that Bitmap(string) keeps open, before the
                    // upload or the later deletion uses it.
                    bmap.Dispose();
                }
            }

            // Twitter認証と画像ﾌｧｲﾙのチェック
            string strTopURL = "";
            // An upload needs both tokens and a file path; without them strTopURL stays empty.
            if (AccessToken.Length > 0 && AccessSecret.Length > 0 && strFPath.Length > 0)
            {
                if (CheckDlg == false)
                {
                    // CiTweetを宣言
                    CiTweetEx tweet = new CiTweetEx();
                    tweet.setTweetAuthArgs(AccessToken, AccessSecret);

                    // Twitpicでアップロード
                    int result = tweet.CiTwitpicUploadPicture(strFPath, strFileExtension);
                    // Twitpicから応答を記録
                    if (result == 0)
                    {
                        strTopURL = tweet.GetPictureUrl();
                    }
                }
                else
                {
                    // The confirmation dialog receives the keys and path and performs the upload
                    // itself.
                    UploadPicture Img = new UploadPicture();
                    Img.SetFilePath(strFPath);
                    Img.SetKeys(AccessToken, AccessSecret);
                    Img.pbImage.ImageLocation = strFPath;
                    Img.SetImageFormat(strFileExtension);
                    Img.pbImage.SizeMode = psizeMode;
                    Img.cbUrl.Checked = ShortUrl;
                    Img.cbTitle.Checked = ShowTitle;

                    if (ScreenName.Length > 0)
                    {
                        Img.lbScreenName.Text = ScreenName;
                    }

                    // アップロードダイアログを表示
                    DResult = Img.ShowDialog();
                    // Only a Yes result supplies the URL; any other result leaves it empty, so no
                    // tweet dialog follows.
                    if (DResult == DialogResult.Yes)
                    {
                        // ダイアログチェックが【はい】で終了したときのみ
                        // アップロードした画像のURLを取得する
                        strTopURL = Img.GetUrl();
                    }
                    // ダイアログチェックが【いいえ】で終了したときは
                    // ﾂｲｰﾄﾍﾟｰｼﾞ遷移しない

                }
            }

            // ﾌﾗｸﾞを再取得
            ShowTitle = CiTweetEx.LoadTitleFlag();
            // Re-read so that values saved after the earlier reads decide shortening and title.
            ShortUrl = CiTweetEx.LoadShortUrlFlag();

            // 短縮URL付与判定
            if (ShortUrl == true)
            {
                // Shortening happens only when /U: was given; otherwise ShortenUrl stays empty.
                if (strUrl.Length > 0)
                {
                    // Bit.lyに万が一失敗した場合商品URL等はつぶやきに付与しない
                    ShortenUrl = CiBitly.Shoten(strUrl);
                }
            }

            // タイトル付与判定
            if (ShowTitle == false)
            {
                // Titleを消去しておく
                strTitle = "";
            }

            // 表示
            if (intBaseHieght > 136 || intBaseWidth > 136)
            {
                // Zoom表示に変更
                psizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                // 中央表示に戻す
                psizeMode = PictureBoxSizeMode.CenterImage;
            }
            // つぶやきﾀﾞｲｱﾛｸﾞを作成
            if (bTestMode == true || strTopURL.Length > 0)
            {
                // In test mode the dialog opens even with no URL and empty tokens.
                TweetWnd tw = new TweetWnd();

                // tweet用データを設定
                tw.SetTweetKey(AccessToken, AccessSecret);
                // Values that were not produced are passed as empty strings.
                tw.SetData(strTopURL, ShortenUrl, strTitle);
                // Previewを差し替え
                tw.pbImage.ImageLocation = strFPath;
                // The mode was set above with a 136-pixel threshold: 200x100 gives Zoom, 100x100
                // gives CenterImage, and with no file both sizes are 0, giving CenterImage.
                tw.pbImage.SizeMode = psizeMode;

                if (ScreenName.Length > 0)
                {
                    tw.lbScreenName.Text = ScreenName;
                }
                // Read again just before display so the checkbox shows the latest stored value.
                ShowTwitter = CiTweetEx.LoadShowTwitterFlag();
                tw.cbShowTwitter.Checked = ShowTwitter;

                // つぶやきﾀﾞｲｱﾛｸﾞを表示
                DResult = tw.ShowDialog();

                // リソースを開放
                tw.Dispose();
            }

            // 画像ﾌｧｲﾙの削除判定
            if (bDeleteFile == true && File.Exists(strFPath) == true)
            {
                // Deletion runs after all dialogs, even when the upload was skipped or failed. An
                // exception from File.Delete is caught and the program ends normally.
                try
                {
                    // 画像ﾌｧｲﾙを削除
                    File.Delete(strFPath);
                }
                catch
                {
                    ;
                }
            }
        }
    }
}
