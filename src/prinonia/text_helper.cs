/*
 * Parses strings of the form "artist: title :: station :: rest" with regular expressions and wraps
 * script calls into a WebBrowser page. The parsers return an empty string when the text does not
 * match. The script wrappers catch exceptions from the call and return an empty, false or zero
 * value instead. SubStringCut shortens text at word boundaries and adds "...".
 */
using System.Windows.Forms;
using System.Web;
using System.Text.RegularExpressions;
using System;

namespace prinonia
{
    class text_helper
    {
        public string GetStationName(string text)
        {
            return ParseTitle(text, "STACJA");
        }

        public string GetArtist(string text)
        {
            return ParseTitle(text, "ARTYSTA");
        }

        public string GetTitle(string text)
        {
            return ParseTitle(text, "TYTUL");
        }

        public string GetStationNameNoTitle(string text)
        {
            // Matches "station :: rest"; .+ is greedy, so on a full string "A: T :: S :: R" the
            // station group takes "A: T :: S", everything before the last " :: ".
            Regex pattern = new Regex(@"^(?<STACJA>(.+)[^\s:])\s::\s(?<OBTANIA>(.+))$", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            Match res = pattern.Match(text);

            string selector = string.Empty;

            if (res.Success)
            {
                selector = res.Groups["STACJA"].Value;
                selector = selector.Trim();
            }
            return selector;
        }

        public string SubStringCut(String text, int length)
        {
            string str = String.Empty;
            // Three characters are kept back for the "..." suffix.
            int len = length - 3;
            if (text.Length > len)
            {
                char[] delimiter = { ' ' };
                int strLength = 0;
                int words = 0;
                int wordsEnd = 0;
                string dotStr = "";

                // Split on single spaces, so a double space yields an empty word that still counts
                // one space.
                string[] stringLong = text.Split(delimiter);

                foreach (string name in stringLong)
                {
                    strLength += name.Length;
                    words++;

                    // Each word is counted with one trailing space; the sum only grows, so the
                    // words that pass form a prefix. For "alpha beta gamma" with length 12, len is
                    // 9: alpha gives 5 + 1 = 6 and passes, beta gives 9 + 2 = 11 and fails, so the
                    // result is "alpha...". If the first word fails, the result is just "...".
                    if ((strLength + (words)) <= len)
                    { wordsEnd++; }
                }

                for (int i = 0; i < wordsEnd; i++)
                {
                    dotStr = dotStr + stringLong[i] + " ";
                }

                str = dotStr.Trim() + "...";
            }
            else
            { str = text; }

            return str;
        }

        public string GetFromPlayerJSVar(string varName, WebBrowser webBrowser)
        {
            string varNameJS = "cid";

            object[] paramsJS = { varNameJS };

            object jsVAL = null;

            try
            {
                // This ignores varName and always evaluates the page variable cid. If the script
                // fails, jsVAL stays null and an empty string is returned.
                jsVAL = webBrowser.Document.InvokeScript("eval", paramsJS);
            }
            catch (Exception) { }

            return Convert.ToString(jsVAL);
        }

        /// <summary>
        /// Evaluates the page variable cid the same way; a missing document or a script error
        /// leaves null, which Convert.ToString turns into an empty string.
        /// </summary>
        public string GetFromPlayerJSVal(WebBrowser webBrowser)
        {
            string varNameJS = "cid";

            object[] paramsJS2 = { varNameJS };

            object jsVAL2 = null;

            try
            {
                jsVAL2 = webBrowser.Document.InvokeScript("eval", paramsJS2);
            }
            catch (Exception) { }

            return Convert.ToString(jsVAL2);
        }

        public void GetFromPlayerJSFunc(string funcName, WebBrowser webBrowser)
        {
            object[] paramsJS = { "/" };

            try
            {
                // Calls the named page function with the single argument "/", and the result is
                // dropped.
                webBrowser.Document.InvokeScript(funcName, paramsJS);
            }
            catch (Exception) { }
        }

        public bool GetFromPlayerJSFuncBool(string funcName, WebBrowser webBrowser)
        {
            object[] paramsJS = { "" };

            bool clicked = false;

            try
            {
                // A result that is not a boolean, null included, fails the cast inside the try,
                // and false is returned.
                clicked = (bool)webBrowser.Document.InvokeScript(funcName, paramsJS);
            }
            catch (Exception) { }

            return clicked;
        }

        public void GetFromPlayerJSFunc2(string funcName, WebBrowser webBrowser)
        {
            object[] paramsJS = { funcName };

            try
            {
                // funcName is run as script text through eval, not looked up as a function name.
                webBrowser.Document.InvokeScript("eval", paramsJS);
            }
            catch (Exception) { }
        }

        public int GetFromPlayerJSFunc3(string funcName, WebBrowser webBrowser)
        {
            object[] paramsJS = { funcName };

            string param = null;
            try
            {
                // A null result throws on ToString inside the try, leaving param null and
                // returning 0; Int32.Parse sits outside the try, so text such as 12.5 throws
                // FormatException to the caller.
                param = webBrowser.Document.InvokeScript("eval", paramsJS).ToString();
            }
            catch (Exception) { }

            //return width as int value
            if (param != null)
            {
                return Int32.Parse(param);
            }
            else
            {
                return 0;
            }
        }

        public string ParseTitle(string text, string group)
        {
            // Each of the first three groups needs at least two characters and must not end in a
            // colon or space; "Artist X: Song Y :: Station Z :: tail" gives Artist X, Song Y and
            // Station Z, while a one-character artist does not match.
            Regex pattern = new Regex(@"^(?<ARTYSTA>(.+)[^:\s]):\s(?<TYTUL>(.+)[^\s:])\s::\s(?<STACJA>(.+)[^\s:])\s::\s(?<OBTANIA>(.+))$", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            Match res = pattern.Match(text);

            string selector = string.Empty;

            if (res.Success)
            {
                // An unknown or null group name gives an empty value rather than an error.
                selector = res.Groups[group ?? ""].Value;
                selector = selector.Trim();
            }
            return selector;
        }

        /// <summary>
        /// Uses the same pattern as ParseTitle, so true means every group ParseTitle reads will be
        /// filled.
        /// </summary>
        public bool ParseTitleAllData(string text)
        {
            bool allTitleDataBool = false;
            Regex pattern = new Regex(@"^(?<ARTYSTA>(.+)[^:\s]):\s(?<TYTUL>(.+)[^\s:])\s::\s(?<STACJA>(.+)[^\s:])\s::\s(?<OBTANIA>(.+))$", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            Match res = pattern.Match(text);

            if (res.Success)
            {
                allTitleDataBool = true;
            }
            return allTitleDataBool;
        }

        public text_helper() { }
    }
}
