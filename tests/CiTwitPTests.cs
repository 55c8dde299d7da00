using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CiTwitP.Stubs;
using Microsoft.Win32;
using Xunit;

namespace CiTwitP.Tests
{
    /// <summary>
    /// スタンドイン(stubs/CiTwitP.exe.configの接続先)に対して各機能を確かめる
    /// </summary>
    public class CiTwitPTests
    {
        /// <summary>
        /// Static, so every test talks to the same stub, and TweetWnd_TweetsTextAndSetsFlag reads
        /// its recorded Statuses.
        /// </summary>
        private static ServiceStub stub = new ServiceStub("http://127.0.0.1:8765/", new string[] { "alice:secret" });

        static CiTwitPTests()
        {
            // A static constructor runs once, before any test instance is created, so the stub is
            // listening before the first request.
            stub.Start();
        }

        /// <summary>
        /// aliceで認証したCiTweetExを返す
        /// </summary>
        private static CiTweetEx SignIn()
        {
            CiTweetEx tweet = new CiTweetEx();
            // 0 is the success code here; a wrong password gives a negative value, as the setup
            // test shows.
            Assert.Equal(0, tweet.CiTwitterGetxAuthAccessToken("alice", "secret"));
            return tweet;
        }

        /// <summary>
        /// ダイアログを表示してボタンを押す。開いたメッセージボックスは閉じて、その見出しを返す
        /// </summary>
        private static string Click(Form f, string strButton)
        {
            string strCaption = "";
            // This is the Windows Forms timer, so Tick runs on the UI thread. A modal message box
            // opened inside PerformClick keeps pumping messages, so Tick fires and closes it,
            // letting PerformClick return.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // The forms are copied to a list first because Close removes them from
                // Application.OpenForms while the loop runs.
                foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (open != f)
                    {
                        // If several boxes open, the last one closed sets the caption. If none
                        // opens, "" is returned.
                        strCaption = open.Text;
                        open.Close();
                    }
                }
            };
            timer.Start();
            f.Show();
            ((Button)f.Controls[strButton]).PerformClick();
            // Stopping the timer keeps this Tick handler from closing forms in later calls.
            timer.Stop();
            return strCaption;
        }

        /// <summary>
        /// 画像ﾌｧｲﾙを作成する
        /// </summary>
        private static string MakePicture()
        {
            // GetTempFileName makes an empty .tmp file. Save overwrites it, so the PNG format has
            // to be given explicitly.
            string strPath = Path.GetTempFileName();
            using (Bitmap bmap = new Bitmap(20, 10))
            {
                bmap.SetPixel(3, 4, Color.Red);
                bmap.Save(strPath, System.Drawing.Imaging.ImageFormat.Png);
            }
            return strPath;
        }

        [Fact]
        public void Settings_SavedValuesLoadBack()
        {
            CiTweetEx.SaveTokenAndSecret("token1", "secret1", "name1");
            Assert.Equal("token1", CiTweetEx.LoadToken());
            Assert.Equal("secret1", CiTweetEx.LoadSecret());
            Assert.Equal("name1", CiTweetEx.LoadScreenName());
            // Each flag is saved with both true and false. Neighbouring flags get opposite values,
            // so a load that read the wrong setting would fail.
            foreach (bool b in new bool[] { true, false })
            {
                CiTweetEx.SaveConfirmFlag(b);
                CiTweetEx.SaveShortUrlFlag(!b);
                CiTweetEx.SaveTitleFlag(b);
                CiTweetEx.SaveShowTwitterFlag(!b);
                Assert.Equal(b, CiTweetEx.LoadConfirmFlag());
                Assert.Equal(!b, CiTweetEx.LoadShortUrlFlag());
                Assert.Equal(b, CiTweetEx.LoadTitleFlag());
                Assert.Equal(!b, CiTweetEx.LoadShowTwitterFlag());
            }
        }

        [Fact]
        public void Signature_ReproducesRfc5849Example()
        {
            // The ordinal comparer sorts the keys by character code, the order the signature base
            // string needs, not by culture rules.
            SortedDictionary<string, string> param = new SortedDictionary<string, string>(StringComparer.Ordinal);
            param["file"] = "vacation.jpg";
            param["size"] = "original";
            param["oauth_consumer_key"] = "dpf43f3p2l4k3l03";
            param["oauth_token"] = "nnpp935s01sl7vtp";
            param["oauth_signature_method"] = "HMAC-SHA1";
            param["oauth_timestamp"] = "1191242096";
            param["oauth_nonce"] = "kllo9940pd9333jh";
            param["oauth_version"] = "1.0";
            Assert.Equal("tR3+Ty81lMeYAr/Fid0kMTYa/WM=", CiTweetEx.MakeSignature("GET", "http://photos.example.net/photos", param, "kd94hf93k423kf44", "pfkkdhi9sl3r4s00"));
        }

        [Fact]
        public void Setup_SavesAccountOnlyForRightPassword()
        {
            CiTweetEx.SaveTokenAndSecret("", "", "");
            CiTweetEx tweet = new CiTweetEx();
            Assert.True(tweet.CiTwitterGetxAuthAccessToken("alice", "wrong") < 0);

            SetupUserInfo Us = new SetupUserInfo();
            Us.Controls["tbID"].Text = "alice";
            Us.Controls["tbPw"].Text = "wrong";
            Assert.Contains("認証エラー", Click(Us, "btSetup"));
            Assert.Equal("", CiTweetEx.LoadToken());

            Us.Controls["tbPw"].Text = "secret";
            Assert.Contains("認証完了", Click(Us, "btSetup"));
            Assert.Equal("alice", Us.lbScreenName.Text);
            Assert.Equal(Us.AccessToken, CiTweetEx.LoadToken());
            Assert.Equal(Us.AccessTokenSecret, CiTweetEx.LoadSecret());
            Assert.Equal("alice", CiTweetEx.LoadScreenName());
            Assert.NotEqual("", CiTweetEx.LoadSecret());

            // 取得した値は引数で呼び出し元に返る
            string strToken, strSecret, strName;
            Us.GetAccessTokenAndSecret(out strToken, out strSecret, out strName);
            Assert.Equal(CiTweetEx.LoadToken(), strToken);
            Assert.Equal(CiTweetEx.LoadSecret(), strSecret);
            Assert.Equal("alice", strName);
            Us.Close();
        }

        [Fact]
        public void Upload_ServesSameBytesAndRefusesUnknownToken()
        {
            string strPath = MakePicture();
            CiTweetEx tweet = SignIn();
            Assert.Equal(0, tweet.CiTwitpicUploadPicture(strPath, "PNG"));
            // The URL from the upload is fetched back, and the bytes must match the file exactly.
            Assert.Equal(File.ReadAllBytes(strPath), new WebClient().DownloadData(tweet.GetPictureUrl()));

            // The stub never issued this token, so the upload must return a nonzero code.
            tweet.setTweetAuthArgs("never-issued", "secret");
            Assert.NotEqual(0, tweet.CiTwitpicUploadPicture(strPath, "PNG"));
        }

        [Fact]
        public void Shoten_RedirectsToPageOrGivesEmpty()
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(CiBitly.Shoten("http://example.com/page?a=1&b=2"));
            // Redirects are turned off so the response is the stub's own 301 with its Location
            // header, not a request to example.com.
            req.AllowAutoRedirect = false;
            using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
            {
                Assert.Equal(HttpStatusCode.MovedPermanently, res.StatusCode);
                Assert.Equal("http://example.com/page?a=1&b=2", res.Headers["Location"]);
            }
            // A URL that is not http gets no short URL and returns "".
            Assert.Equal("", CiBitly.Shoten("ftp://example.com/x"));
        }

        [Fact]
        public void UploadPicture_YesUploadsAndGivesUrl()
        {
            string strPath = MakePicture();
            CiTweetEx tweet = SignIn();
            UploadPicture Img = new UploadPicture();
            Img.SetFilePath(strPath);
            Img.SetKeys(tweet.Token, tweet.TokenSecret);
            Img.SetImageFormat("PNG");
            Click(Img, "btYes");
            Assert.Equal(DialogResult.Yes, Img.DialogResult);
            Assert.Equal(File.ReadAllBytes(strPath), new WebClient().DownloadData(Img.GetUrl()));
            Img.Close();
        }

        [Fact]
        public void TweetWnd_TweetsTextAndSetsFlag()
        {
            CiTweetEx tweet = SignIn();
            CiTweetEx.SetTweetFlag(0);
            TweetWnd tw = new TweetWnd();
            tw.SetTweetKey(tweet.Token, tweet.TokenSecret);
            tw.cbShowTwitter.Checked = false;

            // 空のつぶやきはエラーになり、ﾌﾗｸﾞは立たない
            tw.SetData("", "", "");
            Assert.Contains("エラー", Click(tw, "btTweet"));
            Assert.Equal(0, Registry.CurrentUser.OpenSubKey(@"Software\CiTwitP").GetValue("TweetFlag"));

            tw.SetData("http://127.0.0.1:8765/1", "http://127.0.0.1:8765/s/1", "ページ タイトル");
            Click(tw, "btTweet");
            // SetData takes the long URL, then the short URL, then the title. The posted text is
            // "@" + screen name + ": " + title + short URL + long URL, joined by spaces.
            Assert.Equal("@alice: ページ タイトル http://127.0.0.1:8765/s/1 http://127.0.0.1:8765/1", stub.Statuses[stub.Statuses.Count - 1]);
            Assert.Equal(1, Registry.CurrentUser.OpenSubKey(@"Software\CiTwitP").GetValue("TweetFlag"));
        }
    }
}
