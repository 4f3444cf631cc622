/*
 * Compares the installed build number with one published by a server and shows an update alert
 * when the server's number is higher. Awake keeps the object across scene loads and copies the
 * inspector version into a static field that other code reads, and Start then runs the check. The
 * JSON-based reader also fills event flags, ad settings and a reference UTC time in DataSave and
 * other singletons from the same response. An older path instead fetches a web page, strips its
 * HTML with StripTags and parses the number that follows a signature string.
 */
using UnityEngine;
using System.Collections;
using System.Net;
using System.IO;
using System;
using BraroRa;

public class VersionCheck : MonoBehaviour {

    /// <summary>
    /// This Version
    /// </summary>
    public int  ThisVersion;

    public static int StaticThisVersion = 0;
    public static int StaticCurVersion = 0;

    void Awake ()
    {
        DontDestroyOnLoad (this);
        StaticThisVersion = ThisVersion;
    }

	void Start ()
    {
        // 서버에서 최신 버전을 받아온 뒤,
        // This Version이 더 낮으면 업데이트 알림을 띄우고,
        // 같거나 높으면 no action
        CheckVersion();
    }

    void CheckVersion ()
    {
        int curVer, minVer;
        curVer = minVer = 0;

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            bool result = ReadGameVersionFromWeb("Android", ref curVer, ref minVer);

            if (ThisVersion /* from root */ < curVer)
            {
                EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("newVersion"), StringBag.GetString("Down"), StringBag.GetString("NoDown"));
            }
            // Stays 0 if the request fails before any version is parsed, because curVer keeps its
            // initial value.
            StaticCurVersion = curVer;
        }
    }

    void CheckVerion_Old()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // The returned double is truncated to int; a missing or unparsable version comes back
            // as 1.0.
            int _result = (int)ReadGameVersionFromWeb("http://versionnotes.example/2014/11/blog-post.html", "FADD: ");
            if (ThisVersion /* from root */ < _result)
            {
                EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("newVersion"), StringBag.GetString("Down"), StringBag.GetString("NoDown"));
            }
        }
    }

    static double ReadGameVersionFromWeb(string url, string signature)
    {
        string str;

        try
        {
            str = ReadWebString(url);
        }
        catch (Exception)
        {
            str = null;
        }

        double ver1 = 0;
        if (null != str)
        {
            // Example: text "FADD: 12\n" yields the substring "12" after the signature, which
            // parses as 12.0. Without a newline, the rest of the text is parsed.
            var p = str.IndexOf(signature);
            if (0 <= p)
            {
                p += signature.Length;
                var r = str.IndexOf('\n', p);
                if (r < 0)
                {
                    if (!double.TryParse(str.Substring(p), out ver1)) ver1 = 0;
                }
                else if (!double.TryParse(str.Substring(p, r - p), out ver1)) ver1 = 0;
            }
        }
        // Zero covers not found, unreadable and a parsed 0, and all three are reported as 1.0.
        return (0 == ver1) ? 1.0 : ver1;
    }

    static string ReadWebString(string url)
    {
        string body = string.Empty;
        WebRequest req = WebRequest.Create(url);
        req.Credentials = CredentialCache.DefaultCredentials;
        // WebRequest timeouts are in milliseconds, so this allows 50 ms for the response.
        req.Timeout = 50;
        try
        {
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                // A non-OK status returns null before StripTags. Exceptions are only logged and
                // leave body empty, which strips to an empty string.
                if (resp.StatusCode != HttpStatusCode.OK) return null;
                using (Stream st = resp.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(st)) body = reader.ReadToEnd();
                }
            }
            Debug.Log("Web Read Success : " + body);
        }
        catch (Exception e)
        {
            Debug.Log("Web Error : " + e.Message);
        }

        return StripTags(body);
    }



    /// <summary>
    /// New Web Read Function
    /// </summary>
    static bool ReadGameVersionFromWeb(string sOStype, ref int iCurVer, ref int iMinVer)
    {
        string body = string.Empty;
        string error = string.Empty;
        bool result = Utils.ReadWebString ("version.galsafen", string.Empty, ref body, ref error);
        // Bodies of 10 characters or fewer count as a failed read and are not parsed; the same
        // test decides the return value.
        if (result && body.Length > 10)
        {
            try
            {
                Hashtable output = (Hashtable)JSON.JsonDecode(body);

                // parse Ver
                string cVer_ = output[sOStype].ToString();
                // The OS entry holds "current,minimum". For example, "15,12" gives iCurVer 15 and
                // iMinVer 12, and fewer than two parts throws into the catch.
                string[] versions_ = cVer_.Split(',');

                // try to parse
                iCurVer = Convert.ToInt32(versions_[0]);
                iMinVer = Convert.ToInt32(versions_[1]);

                // Event Flag
                // key(Event1502), value(0 or 1)..., 0:disable, 1:enable
                MonoSingleton<DataSave>.inst.iNewYearEventState_ = output ["Event1502a"] != null ? Convert.ToInt32 (output ["Event1502a"].ToString ()) : 0;
                MonoSingleton<DataSave>.inst.iDollEventState_ = output ["Event1502b"] != null ? Convert.ToInt32 (output ["Event1502b"].ToString ()) : 0;
                MonoSingleton<DataSave>.inst.iStarEventState_ = output ["Event1503"] != null ? Convert.ToInt32 (output ["Event1503"].ToString ()) : 0;
                MonoSingleton<DataSave>.inst.iGoogleFlag_ = output ["Event1504"] != null ? Convert.ToInt32 (output ["Event1504"].ToString ()) : 0;

                MonoSingleton<DataSave>.inst.iRankModeState_ = output ["RankingMode"] != null ? Convert.ToInt32(output ["RankingMode"].ToString ()) : 0;

                // Video Ad
                string advertisement_ = output ["VidAd"] != null ? output ["VidAd"].ToString () : string.Empty;
                if (advertisement_ != string.Empty)
                {
                    BraroRa.AdHelper.Parse (advertisement_);
                }

                // UTC
                BraroRa.Time.cUTCTime_ = DateTime.ParseExact (output ["UTC"].ToString (), "yyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                BraroRa.Time.cInitialTime_ = DateTime.Now;

                MonoSingleton<DataSave>.inst.InitializeTime (DateTime.ParseExact (output ["UTC"].ToString (), "yyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture));

                // Ad rate
                int adRate_ = output["AdRate"] != null ? Convert.ToInt32(output["AdRate"].ToString()) : 0;
                MonoSingleton<AdmobManager>.inst.AdRateSet(adRate_);
            }
            catch
            {
                // Any exception, such as a missing key, a bad number or a bad date, lands here;
                // fields assigned before the failure keep their new values.
                Debug.Log("!! Web Error: " + body);
                return false;
            }
        }
        return result && body.Length > 10;
    }

    static string StripTags(string src)
    {
        int len = src.Length;
        int index = 0;
        int arrayIndex = 0;
        // The output can never be longer than the input, so a buffer of len characters is enough.
        char[] dest = new char[len];
        bool inside = false;
        bool script = false;
        for (int i = 0; i < len; i++)
        {
            char let = src[i];
            if (let == '<')
            {
                inside = true;
                index = i;
                continue;
            }
            if (let == '>')
            {
                inside = false;
                // Holds the tag text from '<' up to but not including '>', lowercased, so "<Script
                // src" becomes "<script src".
                string checkString_ = src.Substring(index, i - index).ToLower();

                if (script)
                {
                    // Inside a script or style block, every tag is skipped until a closing script
                    // or style tag, and text in between is dropped because script stays true.
                    // Example: "a<b>c</b><script>x</script>y" yields "acy".
                    if (checkString_.StartsWith("</script") || checkString_.StartsWith("</style"))
                        script = false;
                    continue;
                }

                if (checkString_.StartsWith("<script") || checkString_.StartsWith("<style"))
                    script = true;

                continue;
            }
            if (!inside && !script) dest[arrayIndex++] = let;
        }
        return new string(dest, 0, arrayIndex);
    }
}
