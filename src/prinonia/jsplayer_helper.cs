using System;
using System.Windows.Forms;

namespace prinonia
{
    /// <summary>
    /// Plays, stops and queries the web player through the script functions of the player page.
    /// </summary>
    class jsplayer_helper
    {
        private text_helper textHelper;

        public jsplayer_helper()
        {
            textHelper = new text_helper();
        }

        public bool jsplayerIsPlaying(WebBrowser webBrowser)
        {
            return textHelper.GetFromPlayerJSFuncBool("isPlaying", webBrowser);
        }

        public void jsplayerPlay(WebBrowser webBrowser)
        {
            textHelper.GetFromPlayerJSFunc("play", webBrowser);
        }

        public void jsplayerStop(WebBrowser webBrowser)
        {
            textHelper.GetFromPlayerJSFunc("stop", webBrowser);
        }
    }
}
