/*
 * Makes this program's Twitter and Twitpic calls and keeps its per-user settings in the registry.
 * An instance holds a token pair, which either setTweetAuthArgs or a successful xAuth call fills;
 * MakeAuthHeader reads that pair to sign each request. Posts go through HttpPost, which
 * form-encodes the parameters and signs them together with the oauth_ fields. The upload instead
 * signs a GET on the verify-credentials URL and sends that as an OAuth Echo header. The three
 * network methods return 0 on success and -1 when anything throws, and the static Load and Save
 * members read and write named values under one HKCU key.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Microsoft.Win32;

namespace CiTwitP
{
    /// <summary>
    /// Twitter(xAuth, つぶやき)とTwitpic(画像アップロード)の呼び出し、設定値の保存
    /// </summary>
    public class CiTweetEx
    {
        /// <summary>
        /// 設定値を保存するレジストリキー(HKEY_CURRENT_USER)
        /// </summary>
        private const string RegKey = @"Software\CiTwitP";
        /// <summary>
        /// アクセストークン
        /// </summary>
        private string _Token = "";
        /// <summary>
        /// アクセストークンシークレット
        /// </summary>
        private string _TokenSecret = "";
        /// <summary>
        /// スクリーンネーム
        /// </summary>
        private string _ScreenName = "";
        /// <summary>
        /// アップロードした画像のURL
        /// </summary>
        private string _PictureUrl = "";

        /// <summary>
        /// アクセストークンのプロパティ
        /// </summary>
        public string Token
        {
            get { return this._Token; }
        }

        /// <summary>
        /// アクセストークンシークレットのプロパティ
        /// </summary>
        public string TokenSecret
        {
            get { return this._TokenSecret; }
        }

        /// <summary>
        /// スクリーンネームのプロパティ
        /// </summary>
        public string ScreenName
        {
            get { return this._ScreenName; }
        }

        /// <summary>
        /// 署名に使うアクセストークンとシークレットを設定する(空のときはトークンなしで署名する)
        /// </summary>
        public void setTweetAuthArgs(string strToken, string strSecret)
        {
            // With empty strings, MakeAuthHeader leaves out oauth_token and the HMAC key is just
            // the encoded consumer secret followed by '&'. A later successful xAuth call
            // overwrites both values.
            this._Token = strToken;
            this._TokenSecret = strSecret;
        }

        /// <summary>
        /// ユーザー名とパスワードでアクセストークンを取得する(xAuth)
        /// </summary>
        /// <returns>成功時0、失敗時-1</returns>
        public int CiTwitterGetxAuthAccessToken(string strUser, string strPass)
        {
            // The ordinal comparer keeps the keys in byte order, which is the order used for the
            // signature base string and for the body. The x_auth_ fields are therefore signed as
            // well as sent.
            SortedDictionary<string, string> param = new SortedDictionary<string, string>(StringComparer.Ordinal);
            param["x_auth_mode"] = "client_auth";
            param["x_auth_password"] = strPass;
            param["x_auth_username"] = strUser;
            try
            {
                // 応答(oauth_token=..&oauth_token_secret=..&user_id=..&screen_name=..)を取り出す
                Dictionary<string, string> res = new Dictionary<string, string>();
                // The request is signed with whatever token is set at this point. The reply is
                // form-encoded, and each pair is split at its first '=', so "screen_name=a%3Db"
                // gives the key screen_name and the value "a=b".
                foreach (string strPair in this.HttpPost(ConfigurationManager.AppSettings["TwitterApiUrl"] + "oauth/access_token", param).Split('&'))
                {
                    res[strPair.Split('=')[0]] = Uri.UnescapeDataString(strPair.Substring(strPair.IndexOf('=') + 1));
                }
                // If any of these three fields is missing, the indexer throws
                // KeyNotFoundException, and the catch turns that into -1.
                this._Token = res["oauth_token"];
                this._TokenSecret = res["oauth_token_secret"];
                this._ScreenName = res["screen_name"];
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 画像ファイルをTwitpicにアップロードする(OAuth Echo)
        /// </summary>
        /// <param name="strPath">画像ファイルのパス</param>
        /// <param name="strFormat">画像の形式("PNG"など)</param>
        /// <returns>成功時0、失敗時-1</returns>
        public int CiTwitpicUploadPicture(string strPath, string strFormat)
        {
            // The Echo header is signed for a GET on this verify-credentials URL, not for the
            // upload URL. X-Auth-Service-Provider names the same URL so that the signature can be
            // checked against it.
            string strVerify = ConfigurationManager.AppSettings["TwitterApiUrl"] + "1/account/verify_credentials.json";
            // The boundary is 32 hex digits with no dashes and is new for each upload.
            string strBoundary = Guid.NewGuid().ToString("N");
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["TwitpicApiUrl"] + "2/upload.xml");
                req.Method = "POST";
                req.ContentType = "multipart/form-data; boundary=" + strBoundary;
                req.Headers["X-Auth-Service-Provider"] = strVerify;
                // The dictionary is empty because the signed GET has no query parameters, so the
                // signature covers only the oauth_ fields that MakeAuthHeader adds.
                req.Headers["X-Verify-Credentials-Authorization"] = this.MakeAuthHeader("GET", strVerify, new SortedDictionary<string, string>(StringComparer.Ordinal));

                // key、message、mediaの順に送信する
                string strHead = "--" + strBoundary + "\r\nContent-Disposition: form-data; name=\"key\"\r\n\r\n" + ConfigurationManager.AppSettings["TwitpicApiKey"] + "\r\n"
                    + "--" + strBoundary + "\r\nContent-Disposition: form-data; name=\"message\"\r\n\r\n\r\n"
                    + "--" + strBoundary + "\r\nContent-Disposition: form-data; name=\"media\"; filename=\"" + Path.GetFileName(strPath) + "\"\r\n"
                    + "Content-Type: image/" + strFormat.ToLower() + "\r\n\r\n";
                // The body is the UTF-8 header text, then the raw file bytes, then CRLF and the
                // closing boundary ending in "--". The message part is sent empty. The using block
                // closes the request stream before ReadResponse calls GetResponse.
                using (Stream st = req.GetRequestStream())
                {
                    byte[] head = Encoding.UTF8.GetBytes(strHead);
                    // The whole file is read into memory. A missing or unreadable file throws,
                    // which ends in -1.
                    byte[] media = File.ReadAllBytes(strPath);
                    byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + strBoundary + "--\r\n");
                    st.Write(head, 0, head.Length);
                    st.Write(media, 0, media.Length);
                    st.Write(tail, 0, tail.Length);
                }
                XmlDocument doc = new XmlDocument();
                // Only /image/url is kept from the XML reply. If that node is absent,
                // SelectSingleNode returns null, reading InnerText throws, and the method returns
                // -1 with _PictureUrl unchanged.
                doc.LoadXml(ReadResponse(req));
                this._PictureUrl = doc.SelectSingleNode("/image/url").InnerText;
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// アップロードした画像のURLを取得する
        /// </summary>
        public string GetPictureUrl()
        {
            // This is "" until an upload on this instance succeeds, and a failed upload keeps the
            // previous value.
            return this._PictureUrl;
        }

        /// <summary>
        /// つぶやきを投稿する
        /// </summary>
        /// <returns>成功時0、失敗時-1</returns>
        public int CiTwitterUpdateStatus(string strStatus)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>(StringComparer.Ordinal);
            param["status"] = strStatus;
            try
            {
                // The reply body is discarded. Success means only that GetResponse raised no
                // WebException, which it raises for error status codes.
                this.HttpPost(ConfigurationManager.AppSettings["TwitterApiUrl"] + "1/statuses/update.xml", param);
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// OAuth署名(HMAC-SHA1)を作成する
        /// </summary>
        /// <param name="param">oauth_nonce、oauth_timestampを含むすべてのパラメータ</param>
        public static string MakeSignature(string strMethod, string strUrl, SortedDictionary<string, string> param, string strConsumerSecret, string strTokenSecret)
        {
            // Each key and value is percent-encoded and joined in the dictionary's sorted key
            // order.
            List<string> listParam = new List<string>();
            foreach (KeyValuePair<string, string> kv in param)
            {
                listParam.Add(Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value));
            }
            // Example: for POST with params {a:"x y", b:"1"}, the joined list "a=x%20y&b=1" is
            // escaped again to "a%3Dx%2520y%26b%3D1". The base string is then "POST&<encoded
            // url>&a%3Dx%2520y%26b%3D1".
            string strBase = strMethod + "&" + Uri.EscapeDataString(strUrl) + "&" + Uri.EscapeDataString(String.Join("&", listParam.ToArray()));
            // The HMAC key is the encoded consumer secret and the encoded token secret, joined by
            // '&'.
            HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Uri.EscapeDataString(strConsumerSecret) + "&" + Uri.EscapeDataString(strTokenSecret)));
            // The 20-byte HMAC-SHA1 digest becomes a 28-character Base64 string.
            return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(strBase)));
        }

        /// <summary>
        /// 署名したAuthorizationヘッダを作成する
        /// </summary>
        private string MakeAuthHeader(string strMethod, string strUrl, SortedDictionary<string, string> param)
        {
            // These oauth_ fields are added to the dictionary the caller passed in. The signature
            // therefore covers them together with any request parameters already in it.
            param["oauth_consumer_key"] = ConfigurationManager.AppSettings["ConsumerKey"];
            param["oauth_nonce"] = Guid.NewGuid().ToString("N");
            param["oauth_signature_method"] = "HMAC-SHA1";
            // This is whole seconds since the Unix epoch; the cast to long drops the fraction, so
            // 90.7 seconds gives "90".
            param["oauth_timestamp"] = Convert.ToString((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
            param["oauth_version"] = "1.0";
            if (this.Token.Length > 0)
            {
                param["oauth_token"] = this.Token;
            }
            // oauth_signature is added only after signing, so it is not part of its own input. It
            // then sorts into place among the other oauth_ fields.
            param["oauth_signature"] = MakeSignature(strMethod, strUrl, param, ConfigurationManager.AppSettings["ConsumerSecret"], this.TokenSecret);

            List<string> listHeader = new List<string>();
            foreach (KeyValuePair<string, string> kv in param)
            {
                // Only oauth_ entries go into the header. Parameters such as status or
                // x_auth_username are signed but travel in the body. The result reads like OAuth
                // oauth_consumer_key="…", oauth_nonce="…", in key order.
                if (kv.Key.StartsWith("oauth_") == true)
                {
                    listHeader.Add(kv.Key + "=\"" + Uri.EscapeDataString(kv.Value) + "\"");
                }
            }
            return "OAuth " + String.Join(", ", listHeader.ToArray());
        }

        /// <summary>
        /// 署名したPOSTを送信し、応答を返す
        /// </summary>
        private string HttpPost(string strUrl, SortedDictionary<string, string> param)
        {
            List<string> listBody = new List<string>();
            foreach (KeyValuePair<string, string> kv in param)
            {
                // Values are escaped but keys are not. Every key passed here is a fixed ASCII
                // name.
                listBody.Add(kv.Key + "=" + Uri.EscapeDataString(kv.Value));
            }
            // ASCII is enough because the output of EscapeDataString and the fixed keys contain
            // only ASCII characters.
            byte[] body = Encoding.ASCII.GetBytes(String.Join("&", listBody.ToArray()));

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(strUrl);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            // MakeAuthHeader adds entries to the dictionary it receives, so a copy is passed,
            // keeping the caller's dictionary limited to the body parameters. The body was already
            // built above.
            req.Headers["Authorization"] = this.MakeAuthHeader("POST", strUrl, new SortedDictionary<string, string>(param, StringComparer.Ordinal));
            using (Stream st = req.GetRequestStream())
            {
                st.Write(body, 0, body.Length);
            }
            // An error status makes GetResponse throw a WebException, which the public callers
            // turn into -1.
            return ReadResponse(req);
        }

        /// <summary>
        /// 応答を文字列で読み込む
        /// </summary>
        private static string ReadResponse(HttpWebRequest req)
        {
            using (WebResponse res = req.GetResponse())
            using (StreamReader sr = new StreamReader(res.GetResponseStream()))
            {
                return sr.ReadToEnd();
            }
        }

        public static string LoadToken()
        {
            // This returns "" while nothing has been saved yet.
            return LoadString("Token");
        }

        public static string LoadSecret()
        {
            return LoadString("Secret");
        }

        public static string LoadScreenName()
        {
            return LoadString("ScreenName");
        }

        /// <summary>
        /// ユーザー情報を保存する
        /// </summary>
        public static void SaveTokenAndSecret(string strToken, string strSecret, string strScreenName)
        {
            // The three strings are written as separate values, one call each, so each one opens
            // the key on its own.
            SaveValue("Token", strToken);
            SaveValue("Secret", strSecret);
            SaveValue("ScreenName", strScreenName);
        }

        public static bool LoadConfirmFlag()
        {
            return LoadFlag("ConfirmFlag");
        }

        public static void SaveConfirmFlag(bool bFlag)
        {
            SaveFlag("ConfirmFlag", bFlag);
        }

        public static bool LoadShortUrlFlag()
        {
            return LoadFlag("ShortUrlFlag");
        }

        public static void SaveShortUrlFlag(bool bFlag)
        {
            SaveFlag("ShortUrlFlag", bFlag);
        }

        public static bool LoadTitleFlag()
        {
            return LoadFlag("TitleFlag");
        }

        public static void SaveTitleFlag(bool bFlag)
        {
            SaveFlag("TitleFlag", bFlag);
        }

        public static bool LoadShowTwitterFlag()
        {
            return LoadFlag("ShowTwitterFlag");
        }

        public static void SaveShowTwitterFlag(bool bFlag)
        {
            SaveFlag("ShowTwitterFlag", bFlag);
        }

        /// <summary>
        /// ﾂｲｰﾄﾌﾗｸﾞを設定する(つぶやいたとき1、起動元のｷｬﾌﾟﾁｬﾌﾟﾛｸﾞﾗﾑが参照する)
        /// </summary>
        public static void SetTweetFlag(int intFlag)
        {
            // An int is stored, so the value is written as a DWORD.
            SaveValue("TweetFlag", intFlag);
        }

        /// <summary>
        /// 文字列の設定値を読み込む(ないときは"")
        /// </summary>
        private static string LoadString(string strName)
        {
            // CreateSubKey opens the key, or creates it when it is absent. Reading therefore works
            // on first run, and a missing value falls back to the default given here.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegKey))
            {
                // A value stored as a number comes back as its decimal text.
                return Convert.ToString(key.GetValue(strName, ""));
            }
        }

        /// <summary>
        /// ﾌﾗｸﾞ(DWORD 0/1)を読み込む(ないときはfalse)
        /// </summary>
        private static bool LoadFlag(string strName)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegKey))
            {
                // Only exactly 1 counts as true, so 0, a missing value or a stored 2 all give
                // false.
                return Convert.ToInt32(key.GetValue(strName, 0)) == 1;
            }
        }

        private static void SaveFlag(string strName, bool bFlag)
        {
            // true is stored as 1 and false as 0, which LoadFlag reads back to the same bool.
            SaveValue(strName, bFlag == true ? 1 : 0);
        }

        private static void SaveValue(string strName, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegKey))
            {
                // SetValue stores an int as a DWORD and a string as a string value, overwriting
                // any existing value of that name.
                key.SetValue(strName, value);
            }
        }
    }
}
