/*
 * Declares the dispatch-only event interface through which a COM web browser object reports
 * navigation, download, window, printing and status activity to managed code. It also declares a
 * set of delegate types, each of whose parameter list copies the interface method with the
 * matching name. Events are delivered by dispatch ID, so the DispId values, not member order or
 * names, decide which method a call reaches. Parameters passed by ref, above all each Cancel flag,
 * carry a listener's changes back to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SHDocVw
{
	/// <summary>
	/// ComImport with InterfaceIsIDispatch gives the interface no vtable layout of its own: callers
	/// reach members only through IDispatch by the IDs below. The Guid identifies the interface to
	/// COM, so changing it would stop matching.
	/// </summary>
	[TypeLibType(4112), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), ComVisible(true), ComImport]
	public interface DWebBrowserEvents2
	{
		/// <summary>
		/// Every member has PreserveSig and InternalCall, since a ComImport method has no managed
		/// body and the runtime supplies it. The text arrives as a BSTR and is turned into a
		/// managed string.
		/// </summary>
		[DispId(102), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true)]
		void StatusTextChange([In, MarshalAs(UnmanagedType.BStr)] string Text);

		/// <summary>
		/// Both values are plain 32-bit integers that the code does not relate, so a listener
		/// computing a percentage must itself guard against ProgressMax being zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true), DispId(108)]
		void ProgressChange([In] int Progress, [In] int ProgressMax);

		/// <summary>
		/// The bool parameters here and below use the default COM Boolean marshaling, not a
		/// one-byte C bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(105), ComVisible(true)]
		void CommandStateChange([In] int Command, [In] bool Enable);

		[MethodImpl(MethodImplOptions.PreserveSig |  MethodImplOptions.InternalCall), ComVisible(true), DispId(106)]
		void DownloadBegin();

		/// <summary>
		/// DispId 104 is declared after 106, which is harmless because dispatch matches by ID, not
		/// position.
		/// </summary>
		[DispId(104), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true)]
		void DownloadComplete();

		[DispId(113), ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void TitleChange([In, MarshalAs(UnmanagedType.BStr)] string Text);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true), DispId(112)]
		void PropertyChange([In, MarshalAs(UnmanagedType.BStr)] string szProperty);

		/// <summary>
		/// URL, Flags, TargetFrameName, PostData and Headers each come as a VARIANT by reference
		/// and surface as object. Cancel is In/Out, so setting it to true before returning is
		/// written back to the caller.
		/// </summary>
		[DispId(250), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true)]
		void BeforeNavigate2([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, MarshalAs(UnmanagedType.Struct)] ref object URL, [In, MarshalAs(UnmanagedType.Struct)] ref object Flags, [In, MarshalAs(UnmanagedType.Struct)] ref object TargetFrameName, [MarshalAs(UnmanagedType.Struct), In] ref object PostData, [In, MarshalAs(UnmanagedType.Struct)] ref object Headers, [Out, In] ref bool Cancel);

		/// <summary>
		/// ppDisp is In/Out, so a listener can replace the dispatch object the caller receives, as
		/// well as set Cancel.
		/// </summary>
		[DispId(251), ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void NewWindow2([Out, In, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool Cancel);

		/// <summary>
		/// Has the same shape as DocumentComplete: a dispatch object plus a by-reference VARIANT
		/// URL, with nothing written back that a listener is expected to change.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true), DispId(252)]
		void NavigateComplete2([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, MarshalAs(UnmanagedType.Struct)] ref object URL);

		[DispId(259), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true)]
		void DocumentComplete([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, MarshalAs(UnmanagedType.Struct)] ref object URL);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(253), ComVisible(true)]
		void OnQuit();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(254), ComVisible(true)]
		void OnVisible([In] bool Visible);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true), DispId(255)]
		void OnToolBar([In] bool ToolBar);

		[DispId(256), ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnMenuBar([In] bool MenuBar);

		[ComVisible(true), DispId(257), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnStatusBar([In] bool StatusBar);

		[ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(258)]
		void OnFullScreen([In] bool FullScreen);

		[ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(260)]
		void OnTheaterMode([In] bool TheaterMode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true), DispId(262)]
		void WindowSetResizable([In] bool Resizable);

		[DispId(264), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true)]
		void WindowSetLeft([In] int Left);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(265), ComVisible(true)]
		void WindowSetTop([In] int Top);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true), DispId(266)]
		void WindowSetWidth([In] int Width);

		[ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(267)]
		void WindowSetHeight([In] int Height);

		/// <summary>
		/// Cancel is In/Out here as well, so a listener can keep the window from closing.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(263), ComVisible(true)]
		void WindowClosing([In] bool IsChildWindow, [In, Out] ref bool Cancel);

		/// <summary>
		/// Both sizes are In/Out, so a listener may adjust the width and height the caller will
		/// use.
		/// </summary>
		[ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(268)]
		void ClientToHostWindow([In, Out] ref int CX, [Out, In] ref int CY);

		[DispId(269), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true)]
		void SetSecureLockIcon([In] int SecureLockIcon);

		/// <summary>
		/// Setting Cancel to true is returned to the caller through the In/Out flag.
		/// </summary>
		[ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(270)]
		void FileDownload([In] bool ActiveDocument, [In, Out] ref bool Cancel);

		/// <summary>
		/// StatusCode and Frame arrive as VARIANTs by reference, so their runtime types must be
		/// checked before use rather than assumed.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(271), ComVisible(true)]
		void NavigateError([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, MarshalAs(UnmanagedType.Struct)] ref object URL, [In, MarshalAs(UnmanagedType.Struct)] ref object Frame, [In, MarshalAs(UnmanagedType.Struct)] ref object StatusCode, [Out, In] ref bool Cancel);

		/// <summary>
		/// IDs 225 to 227 sit below their neighbours; only the numbers matter for dispatch, not
		/// declaration order.
		/// </summary>
		[DispId(225), ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void PrintTemplateInstantiation([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);

		[ComVisible(true), DispId(226), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void PrintTemplateTeardown([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);

		[DispId(227), ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void UpdatePageStatus([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, MarshalAs(UnmanagedType.Struct)] ref object nPage, [In, MarshalAs(UnmanagedType.Struct)] ref object fDone);

		[DispId(272), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true)]
		void PrivacyImpactedStateChange([In] bool bImpacted);

		/// <summary>
		/// Extends the NewWindow2 shape with an unsigned flag word and two BSTR URL strings,
		/// keeping the In/Out ppDisp and Cancel.
		/// </summary>
		[DispId(273), ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void NewWindow3([Out, In, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool Cancel, [In] uint dwFlags, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrlContext, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrl);

		[DispId(282), MethodImpl(MethodImplOptions.PreserveSig| MethodImplOptions.InternalCall), ComVisible(true)]
		void SetPhishingFilterStatus([In] int PhishingFilterStatus);

		/// <summary>
		/// Both arguments are unsigned 32-bit values passed as they are, with no checks here.
		/// </summary>
		[ComVisible(true), DispId(283), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void WindowStateChanged([In] uint dwWindowStateFlags, [In] uint dwValidFlagsMask);

		/// <summary>
		/// pWB2 is a dispatch object passed in only, while Cancel is In/Out as in the other
		/// vetoable events.
		/// </summary>
		[DispId(284), ComVisible(true), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void NewProcess([In] int lCauseFlag, [In, MarshalAs(UnmanagedType.IDispatch)] object pWB2, [In, Out] ref bool Cancel);

		[DispId(285), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true)]
		void ThirdPartyUrlBlocked([In, MarshalAs(UnmanagedType.Struct)] ref object URL, [In] uint dwCount);

		/// <summary>
		/// All four URL and status values are by-reference VARIANTs, but none is marked Out, so
		/// nothing is reported back.
		/// </summary>
		[DispId(286), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), ComVisible(true)]
		void RedirectXDomainBlocked([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In, MarshalAs(UnmanagedType.Struct)] ref object StartURL, [In, MarshalAs(UnmanagedType.Struct)] ref object RedirectURL, [In, MarshalAs(UnmanagedType.Struct)] ref object Frame, [In, MarshalAs(UnmanagedType.Struct)] ref object StatusCode);
	}

	/// <summary>
	/// The delegates are ComVisible(false), so they stay managed-only types. This one keeps CX and
	/// CY as ref so a handler's changes reach whoever invoked it.
	/// </summary>
	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_ClientToHostWindowEventHandler([In, Out] ref int CX, [In, Out] ref int CY);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler([In] int Command, [In] bool Enable);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_DownloadBeginEventHandler();

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_DownloadCompleteEventHandler();

	/// <summary>
	/// Cancel stays a ref bool, so a handler's veto is visible to the code that invoked the
	/// delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_FileDownloadEventHandler([In] bool ActiveDocument, [In, Out] ref bool Cancel);

	/// <summary>
	/// Keeps the IDispatch and BStr marshaling attributes, so the signature matches NewWindow3
	/// exactly.
	/// </summary>
	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_NewWindow3EventHandler([Out, In, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool Cancel, [In] uint dwFlags, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrlContext, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrl);

	/// <summary>
	/// Mirrors NewProcess, including the ref Cancel that carries a handler's decision back.
	/// </summary>
	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_NewProcessEventHandler([In] int lCauseFlag, [In, MarshalAs(UnmanagedType.IDispatch)] object pWB2, [In, Out] ref bool Cancel);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_OnFullScreenEventHandler([In] bool FullScreen);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_OnMenuBarEventHandler([In] bool MenuBar);

	/// <summary>
	/// Takes no arguments, like the DownloadBegin and DownloadComplete handlers.
	/// </summary>
	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_OnQuitEventHandler();

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_OnStatusBarEventHandler([In] bool StatusBar);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_OnTheaterModeEventHandler([In] bool TheaterMode);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_OnToolBarEventHandler([In] bool ToolBar);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_OnVisibleEventHandler([In] bool Visible);

	/// <summary>
	/// The print template handlers each receive only the dispatch object, passed in and not written
	/// back.
	/// </summary>
	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_PrintTemplateInstantiationEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_PrintTemplateTeardownEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_PrivacyImpactedStateChangeEventHandler([In] bool bImpacted);

	/// <summary>
	/// Handlers get the same two raw integers as ProgressChange, with no scaling or range check
	/// applied.
	/// </summary>
	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_ProgressChangeEventHandler([In] int Progress, [In] int ProgressMax);

	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_SetPhishingFilterStatusEventHandler([In] int PhishingFilterStatus);

	/// <summary>
	/// The lock icon value is an int passed through unchanged; this declaration gives it no further
	/// meaning.
	/// </summary>
	[ComVisible(false)]
	public delegate void DWebBrowserEvents2_SetSecureLockIconEventHandler([In] int SecureLockIcon);
}
