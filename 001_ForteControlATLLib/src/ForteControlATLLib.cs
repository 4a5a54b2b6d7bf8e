/*
 * Declares the managed view of a COM daemon object and of the events it raises, so the program can
 * drive it and react to it without any managed code of its own. The program creates the object
 * through RedBoxDaemonATL, which the runtime turns into an activation of RedBoxDaemonATLClass,
 * then calls methods of IRedBoxDaemonATL that the runtime forwards to the native object. Handlers
 * added to the events of _IRedBoxDaemonATLEvents_Event are joined by the runtime to the object's
 * connection point, and each call the object makes on the dispinterface _IRedBoxDaemonATLEvents
 * reaches the matching delegate type declared at the end. All state lives in the COM object;
 * nothing here holds any.
 */
namespace ForteControlATLLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// No InterfaceType is given, so the runtime treats this interface as dual. Early-bound calls
    /// go through vtable slots taken in declaration order after the IUnknown and IDispatch methods,
    /// so moving, adding or removing a member shifts every later slot and sends calls to the wrong
    /// native method. The DispIds only steer calls made through IDispatch.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("C158DD72-F99B-4188-82AC-1628CB64EF85")]
    public interface IRedBoxDaemonATL
    {
        /// <summary>
        /// PreserveSig is not set on any member, so a failing HRESULT from the object surfaces as a
        /// managed exception rather than a return value.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Create();
        /// <summary>
        /// Both strings are marshaled in as BSTRs and not copied back; a null string arrives as a
        /// null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void SetFrontProcessInfo([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.BStr), In] string path);
        /// <summary>
        /// The handle travels as a 64-bit integer whatever the bitness of the process, so a handle
        /// held as IntPtr is widened with ToInt64 before the call.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowWindow([In] long hwnd);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Update();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveSnapshot([MarshalAs(UnmanagedType.BStr), In] string filename);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void OpenSnapshot([MarshalAs(UnmanagedType.BStr), In] string filename);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RestoreFactorySnapshot();
        /// <summary>
        /// Takes an index, not a rate in hertz; the UpdateSampleRate event reports the same kind of
        /// index back.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSampleRate([In] int sampleRateIdx);
        /// <summary>
        /// Also an index; the buffer-size events report sizes as doubles, and UpdateBufferSizeMenu
        /// pairs an index with its double value.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetBufferSize([In] int bufferSizeIdx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void CloseWindow();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnActivate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void OnExit();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequestSettings();
        /// <summary>
        /// UpdateTouchBitmap passes a plain int, with no marshaling attribute.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UpdateTouchBitmap(int bitmap);
        /// <summary>
        /// SetPreference passes both values as plain ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        void SetPreference(int preferenceId, int value);
        /// <summary>
        /// The runtime copies the returned BSTR into a managed string and frees the native one, so
        /// the caller owns only the managed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCopyrightString();
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVersionString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void BeginFirmwareUpdate();
    }
    
    /// <summary>
    /// The Guid here is the class id used for activation, distinct from both interface Guids.
    /// ClassInterfaceType.None keeps the runtime from building a class interface, so callers reach
    /// the object only through the interfaces listed. The ComSourceInterfaces string lists source
    /// interface names, each ended by a null character, with an extra null closing the list.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ForteControlATLLib._IRedBoxDaemonATLEvents\0\0"), Guid("668D9979-A28C-4CE1-8EDD-98B851B5994E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RedBoxDaemonATLClass : IRedBoxDaemonATL, RedBoxDaemonATL, _IRedBoxDaemonATLEvents_Event
    {
        /// <summary>
        /// Each extern method has no body; a call on the class is carried out through the matching
        /// member of IRedBoxDaemonATL, so its signature, DispId and marshaling must stay identical
        /// to the interface member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Create();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFrontProcessInfo([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.BStr), In] string path);
        /// <summary>
        /// Same 64-bit handle parameter as the interface method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ShowWindow([In] long hwnd);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveSnapshot([MarshalAs(UnmanagedType.BStr), In] string filename);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpenSnapshot([MarshalAs(UnmanagedType.BStr), In] string filename);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RestoreFactorySnapshot();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void SetSampleRate([In] int sampleRateIdx);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetBufferSize([In] int bufferSizeIdx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void CloseWindow();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnActivate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void OnExit();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void RequestSettings();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UpdateTouchBitmap(int bitmap);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPreference(int preferenceId, int value);
        /// <summary>
        /// Same BSTR return handling as on the interface.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCopyrightString();
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVersionString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        public virtual extern void BeginFirmwareUpdate();
        /// <summary>
        /// The events have no managed body either: the runtime hands each add and remove to the
        /// event provider named on _IRedBoxDaemonATLEvents_Event.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_ShowNotificationEventHandler ShowNotification;
        /// <summary>
        /// Each event keeps the same name and delegate type as its declaration on
        /// _IRedBoxDaemonATLEvents_Event, since the class implements that interface.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_StartProcessMonitorEventHandler StartProcessMonitor;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_StopProcessMonitorEventHandler StopProcessMonitor;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_ShowMessageBoxEventHandler ShowMessageBox;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_SetWindowTitleEventHandler SetWindowTitle;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_UpdateSampleRateEventHandler UpdateSampleRate;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_RequestPreferencesEventHandler RequestPreferences;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_ResizeWindowEventHandler ResizeWindow;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_ShowNoDeviceUIEventHandler ShowNoDeviceUI;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_ShowControlPanelUIEventHandler ShowControlPanelUI;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_UpdateBufferSizeMenuEventHandler UpdateBufferSizeMenu;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_UpdateBufferSizeEventHandler UpdateBufferSize;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_NotifyFirmwareUpdateEventHandler NotifyFirmwareUpdate;
        /// <summary>
        /// UpdateFirmwareProgress is the last of the fourteen events, one for each member of
        /// _IRedBoxDaemonATLEvents.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IRedBoxDaemonATLEvents_UpdateFirmwareProgressEventHandler UpdateFirmwareProgress;
    }
    
    /// <summary>
    /// A pure dispinterface: the COM object calls these members through IDispatch.Invoke, selecting
    /// each by its DispId, and managed code never calls them. The DispIds must match the ids the
    /// object sends; unlike the dual interface above, declaration order does not matter.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("C0AA66B4-B724-41E5-B5F7-0FE340E54877")]
    public interface _IRedBoxDaemonATLEvents
    {
        /// <summary>
        /// Three strings arrive as BSTRs and are handed on as managed strings.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowNotification([MarshalAs(UnmanagedType.BStr), In] string label1, [MarshalAs(UnmanagedType.BStr), In] string label2, [MarshalAs(UnmanagedType.BStr), In] string label3);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void StartProcessMonitor();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void StopProcessMonitor();
        /// <summary>
        /// The int type value is passed through unchanged; its meaning is left to the handler.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowMessageBox([MarshalAs(UnmanagedType.BStr), In] string message, [MarshalAs(UnmanagedType.BStr), In] string title, [In] int type);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetWindowTitle([MarshalAs(UnmanagedType.BStr), In] string title);
        /// <summary>
        /// Carries an index of the same kind that SetSampleRate takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void UpdateSampleRate([In] int sampleRateIdx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void RequestPreferences();
        /// <summary>
        /// Width and height arrive as plain ints.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResizeWindow([In] int width, [In] int height);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowNoDeviceUI();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowControlPanelUI();
        /// <summary>
        /// Carries an int index together with a double value.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UpdateBufferSizeMenu(int index, double value);
        /// <summary>
        /// Reports a size as a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void UpdateBufferSize(double size);
        /// <summary>
        /// The failed flag is an int, not a bool, so a handler tests it against zero.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NotifyFirmwareUpdate(int failed);
        /// <summary>
        /// Reports progress as a double.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UpdateFirmwareProgress(double progress);
    }
    
    /// <summary>
    /// The type that the program declares its daemon with. New on this interface creates the
    /// coclass named by CoClass; the Guid is that of IRedBoxDaemonATL.
    /// </summary>
    [ComImport, Guid("C158DD72-F99B-4188-82AC-1628CB64EF85"), CoClass(typeof(RedBoxDaemonATLClass))]
    public interface RedBoxDaemonATL : IRedBoxDaemonATL, _IRedBoxDaemonATLEvents_Event
    {
    }

    /// <summary>
    /// The managed events of _IRedBoxDaemonATLEvents. The runtime creates the event provider named
    /// here when a handler is added to a daemon object, and the provider joins the handler to the
    /// service's connection point.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(_IRedBoxDaemonATLEvents), typeof(_IRedBoxDaemonATLEvents_EventProvider))]
    public interface _IRedBoxDaemonATLEvents_Event
    {
        /// <summary>
        /// Each event name matches a dispinterface member of the same name, and its delegate takes
        /// that member's parameter list, which the provider relies on when it turns an incoming
        /// call into a delegate call.
        /// </summary>
        event _IRedBoxDaemonATLEvents_ShowNotificationEventHandler ShowNotification;
        event _IRedBoxDaemonATLEvents_StartProcessMonitorEventHandler StartProcessMonitor;
        event _IRedBoxDaemonATLEvents_StopProcessMonitorEventHandler StopProcessMonitor;
        event _IRedBoxDaemonATLEvents_ShowMessageBoxEventHandler ShowMessageBox;
        event _IRedBoxDaemonATLEvents_SetWindowTitleEventHandler SetWindowTitle;
        event _IRedBoxDaemonATLEvents_UpdateSampleRateEventHandler UpdateSampleRate;
        event _IRedBoxDaemonATLEvents_RequestPreferencesEventHandler RequestPreferences;
        event _IRedBoxDaemonATLEvents_ResizeWindowEventHandler ResizeWindow;
        event _IRedBoxDaemonATLEvents_ShowNoDeviceUIEventHandler ShowNoDeviceUI;
        event _IRedBoxDaemonATLEvents_ShowControlPanelUIEventHandler ShowControlPanelUI;
        event _IRedBoxDaemonATLEvents_UpdateBufferSizeMenuEventHandler UpdateBufferSizeMenu;
        event _IRedBoxDaemonATLEvents_UpdateBufferSizeEventHandler UpdateBufferSize;
        event _IRedBoxDaemonATLEvents_NotifyFirmwareUpdateEventHandler NotifyFirmwareUpdate;
        event _IRedBoxDaemonATLEvents_UpdateFirmwareProgressEventHandler UpdateFirmwareProgress;
    }
    
    /// <summary>
    /// The delegates are hidden from COM by ComVisible(false) and exist only for managed handlers.
    /// Each mirrors one dispinterface member, so a parameter change on either side must be made on
    /// both. This one carries the same int flag as NotifyFirmwareUpdate.
    /// </summary>
    [ComVisible(false)]        
    public delegate void _IRedBoxDaemonATLEvents_NotifyFirmwareUpdateEventHandler(int failed);

    /// <summary>
    /// Takes no arguments, matching RequestPreferences.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_RequestPreferencesEventHandler();
    
    /// <summary>
    /// Width and height keep the In marking of the dispinterface member.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_ResizeWindowEventHandler([In] int width, [In] int height);
    
    /// <summary>
    /// The title arrives already converted from a BSTR.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_SetWindowTitleEventHandler([MarshalAs(UnmanagedType.BStr), In] string title);
    
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_ShowControlPanelUIEventHandler();
    
    /// <summary>
    /// Keeps the same order of message, title and type as the dispinterface, so swapping the two
    /// strings would swap them for every handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_ShowMessageBoxEventHandler([MarshalAs(UnmanagedType.BStr), In] string message, [MarshalAs(UnmanagedType.BStr), In] string title, [In] int type);
    
    [ComVisible(false)]        
    public delegate void _IRedBoxDaemonATLEvents_ShowNoDeviceUIEventHandler();
    
    /// <summary>
    /// Three labels, in the same order as the dispinterface member.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_ShowNotificationEventHandler([MarshalAs(UnmanagedType.BStr), In] string label1, [MarshalAs(UnmanagedType.BStr), In] string label2, [MarshalAs(UnmanagedType.BStr), In] string label3);

    /// <summary>
    /// StartProcessMonitor and StopProcessMonitor both take no arguments.
    /// </summary>
    [ComVisible(false)]        
    public delegate void _IRedBoxDaemonATLEvents_StartProcessMonitorEventHandler();
    
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_StopProcessMonitorEventHandler();
    
    /// <summary>
    /// Size as a double, matching UpdateBufferSize.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_UpdateBufferSizeEventHandler(double size);
    
    /// <summary>
    /// Index first, then value, as in UpdateBufferSizeMenu.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_UpdateBufferSizeMenuEventHandler(int index, double value);
    
    /// <summary>
    /// Progress as a double, matching UpdateFirmwareProgress.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRedBoxDaemonATLEvents_UpdateFirmwareProgressEventHandler(double progress);

    /// <summary>
    /// Receives the same kind of index that SetSampleRate takes.
    /// </summary>
    [ComVisible(false)]        
    public delegate void _IRedBoxDaemonATLEvents_UpdateSampleRateEventHandler([In] int sampleRateIdx);
}
