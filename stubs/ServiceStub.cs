// スタンドイン: Twitter(xAuth、つぶやき)、Twitpic(画像アップロード)、bit.ly(URL短縮)の代わりに
// このマシンで同じ呼び出しを受けるHTTPサーバー。テストと動作確認用で、OAuth署名は検査しない。
// 使い方: ServiceStub.exe http://127.0.0.1:8765/ alice:secret bob:hunter2
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CiTwitP.Stubs
{
    public class ServiceStub
    {
        private HttpListener listener = new HttpListener();
        private string strPrefix;
        /// <summary>
        /// アカウント(名前 -> パスワード)
        /// </summary>
        private Dictionary<string, string> accounts = new Dictionary<string, string>();
        /// <summary>
        /// 発行したトークン(トークン -> 名前)
        /// </summary>
        private Dictionary<string, string> tokens = new Dictionary<string, string>();
        /// <summary>
        /// 画像(パス -> バイト列)
        /// </summary>
        private Dictionary<string, byte[]> pictures = new Dictionary<string, byte[]>();
        /// <summary>
        /// 短縮URL(パス -> 元のURL)
        /// </summary>
        private Dictionary<string, string> urls = new Dictionary<string, string>();
        /// <summary>
        /// 受け取ったつぶやき("@名前: 本文")
        /// </summary>
        public List<string> Statuses = new List<string>();

        public ServiceStub(string strPrefix, string[] strAccounts)
        {
            this.strPrefix = strPrefix;
            foreach (string strAccount in strAccounts)
            {
                string[] pair = strAccount.Split(new char[] { ':' }, 2);
                this.accounts[pair[0]] = pair[1];
            }
        }

        static void Main(string[] args)
        {
            string[] strAccounts = new string[args.Length - 1];
            Array.Copy(args, 1, strAccounts, 0, strAccounts.Length);
            new ServiceStub(args[0], strAccounts).Start();
            Console.WriteLine("listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 待ち受けを始める(バックグラウンドで1件ずつ処理する)
        /// </summary>
        public void Start()
        {
            this.listener.Prefixes.Add(this.strPrefix);
            this.listener.Start();
            Thread th = new Thread(() =>
            {
                while (true)
                {
                    this.Serve(this.listener.GetContext());
                }
            });
            th.IsBackground = true;
            th.Start();
        }

        private void Serve(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            HttpListenerResponse res = ctx.Response;
            string strPath = req.Url.AbsolutePath.Substring(new Uri(this.strPrefix).AbsolutePath.Length);
            MemoryStream ms = new MemoryStream();
            req.InputStream.CopyTo(ms);
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string strPair in Encoding.UTF8.GetString(ms.ToArray()).Split('&'))
            {
                form[strPair.Split('=')[0]] = Uri.UnescapeDataString(strPair.Substring(strPair.IndexOf('=') + 1).Replace('+', ' '));
            }
            string strAnswer = "";
            byte[] body = null;
            res.StatusCode = 401;

            if (strPath == "oauth/access_token")
            {
                string strUser = Value(form, "x_auth_username");
                string strPass;
                if (this.accounts.TryGetValue(strUser, out strPass) == true && strPass == Value(form, "x_auth_password"))
                {
                    string strToken = Guid.NewGuid().ToString("N");
                    this.tokens[strToken] = strUser;
                    strAnswer = "oauth_token=" + strToken + "&oauth_token_secret=" + Guid.NewGuid().ToString("N")
                        + "&user_id=" + this.tokens.Count + "&screen_name=" + strUser;
                    res.StatusCode = 200;
                }
            }
            else if (strPath == "2/upload.xml")
            {
                if (this.Issued(req.Headers["X-Verify-Credentials-Authorization"]) != null)
                {
                    // multipart/form-dataからmediaを取り出す(バイト列を1対1で文字にして分ける)
                    Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
                    string strBoundary = "--" + req.ContentType.Substring(req.ContentType.IndexOf("boundary=") + 9);
                    // Only the media part is read; the key field with the Twitpic API key is never
                    // checked here. Twitpic rejects an upload that lacks a valid key.
                    foreach (string strPart in latin1.GetString(ms.ToArray()).Split(new string[] { strBoundary }, StringSplitOptions.None))
                    {
                        int intHead = strPart.IndexOf("\r\n\r\n");
                        if (intHead > 0 && strPart.Substring(0, intHead).Contains("name=\"media\"") == true)
                        {
                            string strId = Convert.ToString(this.pictures.Count + 1);
                            this.pictures[strId] = latin1.GetBytes(strPart.Substring(intHead + 4, strPart.Length - intHead - 6));
                            strAnswer = "<image><id>" + strId + "</id><url>" + this.strPrefix + strId + "</url></image>";
                            res.StatusCode = 200;
                        }
                    }
                }
            }
            else if (strPath == "1/statuses/update.xml")
            {
                string strName = this.Issued(req.Headers["Authorization"]);
                string strStatus = Value(form, "status");
                if (strName != null && strStatus.Length == 0)
                {
                    res.StatusCode = 403;
                }
                else if (strName != null)
                {
                    this.Statuses.Add("@" + strName + ": " + strStatus);
                    Console.WriteLine(this.Statuses[this.Statuses.Count - 1]);
                    strAnswer = "<status><id>" + this.Statuses.Count + "</id><text>" + SecurityElement.Escape(strStatus) + "</text></status>";
                    res.StatusCode = 200;
                }
            }
            else if (strPath == "v3/shorten")
            {
                // Only longUrl is read; login and apiKey are ignored, so any credentials succeed
                // in this stub. bit.ly rejects an unknown login or API key.
                string strLong = Convert.ToString(req.QueryString["longUrl"]);
                if (strLong.StartsWith("http://") == true || strLong.StartsWith("https://") == true)
                {
                    string strCode = "s/" + (this.urls.Count + 1);
                    this.urls[strCode] = strLong;
                    strAnswer = this.strPrefix + strCode + "\n";
                    res.StatusCode = 200;
                }
                else
                {
                    strAnswer = "INVALID_URI";
                    res.StatusCode = 500;
                }
            }
            else if (this.urls.ContainsKey(strPath) == true)
            {
                res.StatusCode = 301;
                res.RedirectLocation = this.urls[strPath];
            }
            else if (this.pictures.TryGetValue(strPath, out body) == true)
            {
                res.StatusCode = 200;
            }
            else
            {
                res.StatusCode = 404;
            }

            Console.WriteLine(req.HttpMethod + " " + req.Url.AbsolutePath + " " + res.StatusCode);
            if (body == null)
            {
                body = Encoding.UTF8.GetBytes(strAnswer);
            }
            res.OutputStream.Write(body, 0, body.Length);
            res.Close();
        }

        /// <summary>
        /// フォームの値を返す(ないときは"")
        /// </summary>
        private static string Value(Dictionary<string, string> form, string strName)
        {
            string strValue;
            return form.TryGetValue(strName, out strValue) == true ? strValue : "";
        }

        /// <summary>
        /// OAuthヘッダのトークンが発行済みなら、その名前を返す
        /// </summary>
        private string Issued(string strHeader)
        {
            Match m = Regex.Match(Convert.ToString(strHeader), "oauth_token=\"([^\"]*)\"");
            string strName;
            if (m.Success == true && this.tokens.TryGetValue(Uri.UnescapeDataString(m.Groups[1].Value), out strName) == true)
            {
                return strName;
            }
            return null;
        }
    }
}
