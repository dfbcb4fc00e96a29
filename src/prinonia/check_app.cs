using System;
using System.Net;

namespace prinonia
{
    /// <summary>
    /// Checks that the radio's server can be reached before the program loads anything from it.
    /// </summary>
    class check_app
    {
        public static bool IsConnected()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Properties.Settings.Default.stationsURL);
                request.Timeout = 10000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
