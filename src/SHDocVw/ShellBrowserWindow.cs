/*
 * Declares a managed view of a native browser-window COM class: an enum of command ids and a class
 * whose members are all extern and have no managed bodies. Creating the class through ComImport
 * produces the COM object registered under its Guid, and each call is forwarded to that object
 * through the runtime's COM interop. Navigation, property, command and browser-bar methods are
 * exposed as public virtual members with dispatch ids. A second set of explicit IWebBrowserApp
 * members forwards to the same object when the caller holds that interface. Events arrive through
 * the source interfaces named on the class.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
namespace SHDocVw
{
  #region BrowserWindow Enums

  /// <summary>
  /// Values of this enum are passed to QueryStatusWB and ExecWB, and it is marshaled as its integer
  /// value, so each member's number is the command the COM object actually receives.
  /// </summary>
  [ComVisible(true)]
  public enum OLECMDID
  {
    [ComVisible(true)]
    OLECMDID_OPEN = 1,

    [ComVisible(true)]
    OLECMDID_NEW = 2,

    [ComVisible(true)]
    OLECMDID_SAVE = 3,

    [ComVisible(true)]
    OLECMDID_SAVEAS = 4,

    [ComVisible(true)]
    OLECMDID_SAVECOPYAS = 5,

    [ComVisible(true)]
    OLECMDID_PRINT = 6,

    [ComVisible(true)]
    OLECMDID_PRINTPREVIEW = 7,

    [ComVisible(true)]
    OLECMDID_PAGESETUP = 8,

    [ComVisible(true)]
    OLECMDID_SPELL = 9,

    [ComVisible(true)]
    OLECMDID_PROPERTIES = 10,

    [ComVisible(true)]
    OLECMDID_CUT = 11,

    [ComVisible(true)]
    OLECMDID_COPY = 12,

    [ComVisible(true)]
    OLECMDID_PASTE = 13,

    [ComVisible(true)]
    OLECMDID_PASTESPECIAL = 14,

    [ComVisible(true)]
    OLECMDID_UNDO = 15,

    [ComVisible(true)]
    OLECMDID_REDO = 16,

    [ComVisible(true)]
    OLECMDID_SELECTALL = 17,

    [ComVisible(true)]
    OLECMDID_CLEARSELECTION = 18,

    [ComVisible(true)]
    OLECMDID_ZOOM = 19,

    [ComVisible(true)]
    OLECMDID_GETZOOMRANGE = 20,

    [ComVisible(true)]
    OLECMDID_UPDATECOMMANDS = 21,

    [ComVisible(true)]
    OLECMDID_REFRESH = 22,

    [ComVisible(true)]
    OLECMDID_STOP = 23,

    [ComVisible(true)]
    OLECMDID_HIDETOOLBARS = 24,

    [ComVisible(true)]
    OLECMDID_SETPROGRESSMAX = 25,

    [ComVisible(true)]
    OLECMDID_SETPROGRESSPOS = 26,

    [ComVisible(true)]
    OLECMDID_SETPROGRESSTEXT = 27,

    [ComVisible(true)]
    OLECMDID_SETTITLE = 28,

    [ComVisible(true)]
    OLECMDID_SETDOWNLOADSTATE = 29,

    [ComVisible(true)]
    OLECMDID_STOPDOWNLOAD = 30,

    [ComVisible(true)]
    OLECMDID_ONTOOLBARACTIVATED = 31,

    [ComVisible(true)]
    OLECMDID_FIND = 32,

    [ComVisible(true)]
    OLECMDID_DELETE = 33,

    [ComVisible(true)]
    OLECMDID_HTTPEQUIV = 34,

    [ComVisible(true)]
    OLECMDID_HTTPEQUIV_DONE = 35,

    [ComVisible(true)]
    OLECMDID_ENABLE_INTERACTION = 36,

    [ComVisible(true)]
    OLECMDID_ONUNLOAD = 37,

    [ComVisible(true)]
    OLECMDID_PROPERTYBAG2 = 38,

    [ComVisible(true)]
    OLECMDID_PREREFRESH = 39,

    [ComVisible(true)]
    OLECMDID_SHOWSCRIPTERROR = 40,

    [ComVisible(true)]
    OLECMDID_SHOWMESSAGE = 41,

    [ComVisible(true)]
    OLECMDID_SHOWFIND = 42,

    [ComVisible(true)]
    OLECMDID_SHOWPAGESETUP = 43,

    [ComVisible(true)]
    OLECMDID_SHOWPRINT = 44,

    [ComVisible(true)]
    OLECMDID_CLOSE = 45,

    [ComVisible(true)]
    OLECMDID_ALLOWUILESSSAVEAS = 46,

    [ComVisible(true)]
    OLECMDID_DONTDOWNLOADCSS = 47,

    [ComVisible(true)]
    OLECMDID_UPDATEPAGESTATUS = 48,

    [ComVisible(true)]
    OLECMDID_PRINT2 = 49,

    [ComVisible(true)]
    OLECMDID_PRINTPREVIEW2 = 50,

    [ComVisible(true)]
    OLECMDID_SETPRINTTEMPLATE = 51,

    [ComVisible(true)]
    OLECMDID_GETPRINTTEMPLATE = 52,

    /// <summary>
    /// The numbering jumps from 52 to 55, and the later members continue from 55. Because the
    /// integer is what crosses to COM, renumbering any member would make it send a different
    /// command.
    /// </summary>
    [ComVisible(true)]
    OLECMDID_PAGEACTIONBLOCKED = 55,

    [ComVisible(true)]
    OLECMDID_PAGEACTIONUIQUERY = 56,

    [ComVisible(true)]
    OLECMDID_FOCUSVIEWCONTROLS = 57,

    [ComVisible(true)]
    OLECMDID_FOCUSVIEWCONTROLSQUERY = 58,

    [ComVisible(true)]
    OLECMDID_SHOWPAGEACTIONMENU = 59,

    [ComVisible(true)]
    OLECMDID_ADDTRAVELENTRY = 60,

    [ComVisible(true)]
    OLECMDID_UPDATETRAVELENTRY = 61,

    [ComVisible(true)]
    OLECMDID_UPDATEBACKFORWARDSTATE = 62,

    [ComVisible(true)]
    OLECMDID_OPTICAL_ZOOM = 63,

    [ComVisible(true)]
    OLECMDID_OPTICAL_GETZOOMRANGE = 64,

    [ComVisible(true)]
    OLECMDID_WINDOWSTATECHANGED = 65,

    [ComVisible(true)]
    OLECMDID_ACTIVEXINSTALLSCOPE = 66,

    [ComVisible(true)]
    OLECMDID_UPDATETRAVELENTRY_DATARECOVERY = 67,

    [ComVisible(true)]
    OLECMDID_SHOWTASKDLG = 68,
  }

  #endregion

  #region BrowserWindow Classes

  /// <summary>
  /// ComImport together with the Guid means that constructing this class activates the registered
  /// COM object rather than running managed code. ClassInterfaceType.None generates no class
  /// interface, so the object is reached only through the interfaces listed after the colon. The
  /// ComSourceInterfaces string names two event interfaces, each ended by a null character. The
  /// matching _Event interfaces are what let managed handlers subscribe to those events.
  /// </summary>
  [TypeLibType(((short)(16)))]
  [Guid("C08AFD90-F2A1-11D1-8455-00A0C91F3880")]
  [ComImport()]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces("SHDocVw.DWebBrowserEvents2\0SHDocVw.DWebBrowserEvents\0")]
  [DefaultMember("Name")]
  [ComVisible(true)]
  public class ShellBrowserWindowClass : IWebBrowser2, ShellBrowserWindow, DWebBrowserEvents2_Event, IWebBrowserApp, DWebBrowserEvents_Event
  {
    /// <summary>
    /// MethodImplOptions.InternalCall with extern leaves the body to the runtime, which dispatches
    /// the call to the wrapped COM object. DispId fixes the dispatch id used when the member is
    /// called late-bound.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(100)]
    public virtual extern void GoBack();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(101)]
    public virtual extern void GoForward();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(102)]
    public virtual extern void GoHome();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(103)]
    public virtual extern void GoSearch();

    /// <summary>
    /// The URL is marshaled as a BSTR. Every other argument is an optional ref object marshaled as
    /// a VARIANT (UnmanagedType.Struct), so callers may pass any boxed value. When a caller omits
    /// one, C# passes Type.Missing in its place.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(104)]
    public virtual extern void Navigate([In()][MarshalAs(UnmanagedType.BStr)] string URL, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Flags, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object TargetFrameName, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object PostData, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Headers);

    /// <summary>
    /// Takes no arguments, while Refresh2 below accepts an optional Level VARIANT for the same kind
    /// of request.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(-550)]
    public virtual extern void Refresh();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(105)]
    public virtual extern void Refresh2([Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Level);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(106)]
    public virtual extern void Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(300)]
    public virtual extern void Quit();

    /// <summary>
    /// Both ints are In/Out: the caller fills them, the COM object rewrites them, and the new
    /// values come back in the same variables.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(301)]
    public virtual extern void ClientToWindow([In()][Out()] ref int pcx, [In()][Out()] ref int pcy);

    /// <summary>
    /// The value is marshaled as a VARIANT under the given string name. GetProperty below reads a
    /// value back by the same name and returns it as a boxed object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(302)]
    public virtual extern void PutProperty([In()][MarshalAs(UnmanagedType.BStr)] string Property, [In()][MarshalAs(UnmanagedType.Struct)] object vtValue);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(303)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object GetProperty([In()][MarshalAs(UnmanagedType.BStr)] string Property);

    /// <summary>
    /// Unlike Navigate, the URL here is a ref object VARIANT instead of a BSTR. The remaining
    /// optional ref VARIANT arguments follow the same pattern as in Navigate.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(500)]
    public virtual extern void Navigate2([In()][MarshalAs(UnmanagedType.Struct)] ref object URL, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Flags, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object TargetFrameName, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object PostData, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Headers);

    /// <summary>
    /// Takes a single OLECMDID and returns OLECMDF flags for that command. Callers can use it to
    /// check a command before passing the same id to ExecWB.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(501)]
    public virtual extern OLECMDF QueryStatusWB([In()] OLECMDID cmdID);

    /// <summary>
    /// pvaIn is input only, while pvaOut is marked In/Out, so any result the COM object writes
    /// lands in the caller's variable. Both are optional and marshaled as VARIANTs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(502)]
    public virtual extern void ExecWB([In()] OLECMDID cmdID, [In()] OLECMDEXECOPT cmdexecopt, [Optional][In()][MarshalAs(UnmanagedType.Struct)] ref object pvaIn, [Optional][In()][Out()][MarshalAs(UnmanagedType.Struct)] ref object pvaOut);

    /// <summary>
    /// The id of the bar is passed as a VARIANT in pvaClsid. pvarShow and pvarSize are optional
    /// VARIANTs and are passed as Type.Missing when a caller leaves them out.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [DispId(503)]
    public virtual extern void ShowBrowserBar([In()][MarshalAs(UnmanagedType.Struct)] ref object pvaClsid, [Optional][In()][MarshalAs(UnmanagedType.Struct)] ref object pvarShow, [Optional][In()][MarshalAs(UnmanagedType.Struct)] ref object pvarSize);

    /// <summary>
    /// These explicit implementations are reachable only through an IWebBrowserApp reference and
    /// carry no DispId of their own. Like the public members, they are extern InternalCall, so the
    /// call still goes to the COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.GoForward();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.GoHome();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.GoSearch();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.Navigate([In()][MarshalAs(UnmanagedType.BStr)] string URL, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Flags, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object TargetFrameName, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object PostData, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Headers);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.Refresh();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.Refresh2([Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Level);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.Stop();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.Quit();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.ClientToWindow([In()][Out()] ref int pcx, [In()][Out()] ref int pcy);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.PutProperty([In()][MarshalAs(UnmanagedType.BStr)] string Property, [In()][MarshalAs(UnmanagedType.Struct)] object vtValue);
    /// <summary>
    /// The return value is marshaled as a VARIANT and arrives as a boxed object, matching the
    /// public GetProperty.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    [return: MarshalAs(UnmanagedType.Struct)]
    extern object IWebBrowserApp.GetProperty([In()][MarshalAs(UnmanagedType.BStr)] string Property);
    /// <summary>
    /// Declared last, but it is the explicit IWebBrowserApp counterpart of the public GoBack
    /// declared first in the class.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [ComVisible(true)]
    extern void IWebBrowserApp.GoBack();
  }

  #endregion
}
