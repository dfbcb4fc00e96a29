using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SHDocVw
{
  #region BrowserWindow Command Enums

  /// <summary>
  /// State flags returned by QueryStatusWB. The values are bits and may be combined.
  /// </summary>
  [ComVisible(true)]
  public enum OLECMDF
  {
    [ComVisible(true)]
    OLECMDF_SUPPORTED = 1,

    [ComVisible(true)]
    OLECMDF_ENABLED = 2,

    [ComVisible(true)]
    OLECMDF_LATCHED = 4,

    [ComVisible(true)]
    OLECMDF_NINCHED = 8,

    [ComVisible(true)]
    OLECMDF_INVISIBLE = 16,

    [ComVisible(true)]
    OLECMDF_DEFHIDEONCTXTMENU = 32,
  }

  /// <summary>
  /// Tells ExecWB whether the command may ask the user before it runs.
  /// </summary>
  [ComVisible(true)]
  public enum OLECMDEXECOPT
  {
    [ComVisible(true)]
    OLECMDEXECOPT_DODEFAULT = 0,

    [ComVisible(true)]
    OLECMDEXECOPT_PROMPTUSER = 1,

    [ComVisible(true)]
    OLECMDEXECOPT_DONTPROMPTUSER = 2,

    [ComVisible(true)]
    OLECMDEXECOPT_SHOWHELP = 3,
  }

  #endregion

  #region BrowserWindow Interfaces

  /// <summary>
  /// The twelve navigation and property members that ShellBrowserWindowClass implements
  /// explicitly.
  /// </summary>
  [TypeLibType(((short)(4176)))]
  [Guid("0002DF05-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [ComImport()]
  [ComVisible(true)]
  public interface IWebBrowserApp
  {
    [DispId(100)]
    void GoBack();

    [DispId(101)]
    void GoForward();

    [DispId(102)]
    void GoHome();

    [DispId(103)]
    void GoSearch();

    [DispId(104)]
    void Navigate([In()][MarshalAs(UnmanagedType.BStr)] string URL, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Flags, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object TargetFrameName, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object PostData, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Headers);

    [DispId(-550)]
    void Refresh();

    [DispId(105)]
    void Refresh2([Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Level);

    [DispId(106)]
    void Stop();

    [DispId(300)]
    void Quit();

    [DispId(301)]
    void ClientToWindow([In()][Out()] ref int pcx, [In()][Out()] ref int pcy);

    [DispId(302)]
    void PutProperty([In()][MarshalAs(UnmanagedType.BStr)] string Property, [In()][MarshalAs(UnmanagedType.Struct)] object vtValue);

    [DispId(303)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetProperty([In()][MarshalAs(UnmanagedType.BStr)] string Property);
  }

  /// <summary>
  /// COM interop does not carry a base interface's methods into the derived vtable, so the
  /// IWebBrowserApp members are declared again here, ahead of the four members that IWebBrowser2
  /// adds. ShellBrowserWindowClass implements these through its public virtual members.
  /// </summary>
  [TypeLibType(((short)(4176)))]
  [Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [ComImport()]
  [ComVisible(true)]
  public interface IWebBrowser2 : IWebBrowserApp
  {
    [DispId(100)]
    new void GoBack();

    [DispId(101)]
    new void GoForward();

    [DispId(102)]
    new void GoHome();

    [DispId(103)]
    new void GoSearch();

    [DispId(104)]
    new void Navigate([In()][MarshalAs(UnmanagedType.BStr)] string URL, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Flags, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object TargetFrameName, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object PostData, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Headers);

    [DispId(-550)]
    new void Refresh();

    [DispId(105)]
    new void Refresh2([Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Level);

    [DispId(106)]
    new void Stop();

    [DispId(300)]
    new void Quit();

    [DispId(301)]
    new void ClientToWindow([In()][Out()] ref int pcx, [In()][Out()] ref int pcy);

    [DispId(302)]
    new void PutProperty([In()][MarshalAs(UnmanagedType.BStr)] string Property, [In()][MarshalAs(UnmanagedType.Struct)] object vtValue);

    [DispId(303)]
    [return: MarshalAs(UnmanagedType.Struct)]
    new object GetProperty([In()][MarshalAs(UnmanagedType.BStr)] string Property);

    [DispId(500)]
    void Navigate2([In()][MarshalAs(UnmanagedType.Struct)] ref object URL, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Flags, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object TargetFrameName, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object PostData, [Optional][In()][MarshalAs(UnmanagedType.Struct)]  ref object Headers);

    [DispId(501)]
    OLECMDF QueryStatusWB([In()] OLECMDID cmdID);

    [DispId(502)]
    void ExecWB([In()] OLECMDID cmdID, [In()] OLECMDEXECOPT cmdexecopt, [Optional][In()][MarshalAs(UnmanagedType.Struct)] ref object pvaIn, [Optional][In()][Out()][MarshalAs(UnmanagedType.Struct)] ref object pvaOut);

    [DispId(503)]
    void ShowBrowserBar([In()][MarshalAs(UnmanagedType.Struct)] ref object pvaClsid, [Optional][In()][MarshalAs(UnmanagedType.Struct)] ref object pvarShow, [Optional][In()][MarshalAs(UnmanagedType.Struct)] ref object pvarSize);
  }

  /// <summary>
  /// Event side of ShellBrowserWindowClass for DWebBrowserEvents2. The class raises no events of
  /// its own, so the interface declares none.
  /// </summary>
  [TypeLibType(((short)(16)))]
  [ComVisible(false)]
  public interface DWebBrowserEvents2_Event
  {
  }

  /// <summary>
  /// Event side of ShellBrowserWindowClass for the older DWebBrowserEvents source, also without
  /// events.
  /// </summary>
  [TypeLibType(((short)(16)))]
  [ComVisible(false)]
  public interface DWebBrowserEvents_Event
  {
  }

  /// <summary>
  /// The coclass interface: creating it with new makes a ShellBrowserWindowClass.
  /// </summary>
  [Guid("85CB6900-4D95-11CF-960C-0080C7F4EE85")]
  [CoClass(typeof(ShellBrowserWindowClass))]
  [ComImport()]
  [ComVisible(true)]
  public interface ShellBrowserWindow : IWebBrowser2, DWebBrowserEvents2_Event
  {
  }

  #endregion
}
