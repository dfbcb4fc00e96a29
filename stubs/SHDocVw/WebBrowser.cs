// STAND-IN for Internet Explorer's ActiveX browser control (SHDocVw.WebBrowser, normally an
// AxHost made by aximp from the SHDocVw type library). This machine has no COM and Mono's AxHost
// throws as soon as Visible is set, so this plain Control takes the members that formMAIN's
// designer code uses. It hosts no browser engine: it never navigates and never raises NewWindow3.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SHDocVw
{
  public class WebBrowser : Control, ISupportInitialize
  {
    /// <summary>
    /// The persisted control state read from formMAIN.resx; kept as given.
    /// </summary>
    public AxHost.State OcxState { get; set; }

    public event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
