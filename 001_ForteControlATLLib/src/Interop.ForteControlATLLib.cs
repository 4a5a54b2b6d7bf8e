using System.Runtime.InteropServices;

namespace ForteControlATLLib
{
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class _IRedBoxDaemonATLEvents_SinkHelper
        : _IRedBoxDaemonATLEvents
    {
        /// <summary>
        /// Fields are public and plain, so one handler per event; assigning replaces the previous
        /// handler instead of adding to it.
        /// </summary>
        public _IRedBoxDaemonATLEvents_ShowNotificationEventHandler m_ShowNotificationDelegate;
        public _IRedBoxDaemonATLEvents_StartProcessMonitorEventHandler m_StartProcessMonitorDelegate;
        public _IRedBoxDaemonATLEvents_StopProcessMonitorEventHandler m_StopProcessMonitorDelegate;
        public _IRedBoxDaemonATLEvents_ShowMessageBoxEventHandler m_ShowMessageBoxDelegate;
        public _IRedBoxDaemonATLEvents_SetWindowTitleEventHandler m_SetWindowTitleDelegate;
        public _IRedBoxDaemonATLEvents_UpdateSampleRateEventHandler m_UpdateSampleRateDelegate;
        public _IRedBoxDaemonATLEvents_RequestPreferencesEventHandler m_RequestPreferencesDelegate;
        public _IRedBoxDaemonATLEvents_ResizeWindowEventHandler m_ResizeWindowDelegate;
        public _IRedBoxDaemonATLEvents_ShowNoDeviceUIEventHandler m_ShowNoDeviceUIDelegate;
        public _IRedBoxDaemonATLEvents_ShowControlPanelUIEventHandler m_ShowControlPanelUIDelegate;
        public _IRedBoxDaemonATLEvents_UpdateBufferSizeMenuEventHandler m_UpdateBufferSizeMenuDelegate;
        public _IRedBoxDaemonATLEvents_UpdateBufferSizeEventHandler m_UpdateBufferSizeDelegate;
        public _IRedBoxDaemonATLEvents_NotifyFirmwareUpdateEventHandler m_NotifyFirmwareUpdateDelegate;
        public _IRedBoxDaemonATLEvents_UpdateFirmwareProgressEventHandler m_UpdateFirmwareProgressDelegate;

        /// <summary>
        /// Cookie for the connection-point advise of this sink; it stays 0 until a connection is
        /// made, so a nonzero value marks a live connection.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// All handlers start null, so any event that arrives before a handler is assigned does
        /// nothing.
        /// </summary>
        internal _IRedBoxDaemonATLEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ShowNotificationDelegate = null;
            m_StartProcessMonitorDelegate = null;
            m_StopProcessMonitorDelegate = null;
            m_ShowMessageBoxDelegate = null;
            m_SetWindowTitleDelegate = null;
            m_UpdateSampleRateDelegate = null;
            m_RequestPreferencesDelegate = null;
            m_ResizeWindowDelegate = null;
            m_ShowNoDeviceUIDelegate = null;
            m_ShowControlPanelUIDelegate = null;
            m_UpdateBufferSizeMenuDelegate = null;
            m_UpdateBufferSizeDelegate = null;
            m_NotifyFirmwareUpdateDelegate = null;
            m_UpdateFirmwareProgressDelegate = null;
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void ShowNotification([MarshalAs(UnmanagedType.BStr)] string bstrTitle, [MarshalAs(UnmanagedType.BStr)] string bstrText, [MarshalAs(UnmanagedType.BStr)] string bstrFilePath)
        {
            // Each dispatcher checks its delegate for null, so an event with no registered handler
            // is silently dropped and the native caller sees a normal return.
            if (m_ShowNotificationDelegate != null)
                m_ShowNotificationDelegate(bstrTitle, bstrText, bstrFilePath);
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void StartProcessMonitor()
        {
            if (m_StartProcessMonitorDelegate != null)
                m_StartProcessMonitorDelegate();
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void StopProcessMonitor()
        {
            if (m_StopProcessMonitorDelegate != null)
                m_StopProcessMonitorDelegate();
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void ShowMessageBox([MarshalAs(UnmanagedType.BStr)] string bstrTitle, [MarshalAs(UnmanagedType.BStr)] string bstrText, int uType)
        {
            // uType is passed through as received; this method gives it no meaning and does no
            // checking.
            if (m_ShowMessageBoxDelegate != null)
                m_ShowMessageBoxDelegate(bstrTitle, bstrText, uType);
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void SetWindowTitle([MarshalAs(UnmanagedType.BStr)] string bstrTitle)
        {
            if (m_SetWindowTitleDelegate != null)
                m_SetWindowTitleDelegate(bstrTitle);
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void UpdateSampleRate(int sampleRate)
        {
            if (m_UpdateSampleRateDelegate != null)
                m_UpdateSampleRateDelegate(sampleRate);
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void RequestPreferences()
        {
            if (m_RequestPreferencesDelegate != null)
                m_RequestPreferencesDelegate();
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void ResizeWindow(int w, int h)
        {
            // Width and height are forwarded unchecked; zero or negative values reach the handler
            // as they are.
            if (m_ResizeWindowDelegate != null)
                m_ResizeWindowDelegate(w, h);
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void ShowNoDeviceUI()
        {
            if (m_ShowNoDeviceUIDelegate != null)
                m_ShowNoDeviceUIDelegate();
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void ShowControlPanelUI()
        {
            if (m_ShowControlPanelUIDelegate != null)
                m_ShowControlPanelUIDelegate();
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void UpdateBufferSizeMenu(int index, double sampleRate)
        {
            // The index is forwarded without any range check against the menu, together with the
            // sample rate it belongs to.
            if (m_UpdateBufferSizeMenuDelegate != null)
                m_UpdateBufferSizeMenuDelegate(index, sampleRate);
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void UpdateBufferSize(double sampleRate)
        {
            // The sample rate arrives here as a double, while UpdateSampleRate receives an int.
            if (m_UpdateBufferSizeDelegate != null)
                m_UpdateBufferSizeDelegate(sampleRate);
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void NotifyFirmwareUpdate(int state)
        {
            // The state is a raw int with no meaning assigned in this method.
            if (m_NotifyFirmwareUpdateDelegate != null)
                m_NotifyFirmwareUpdateDelegate(state);
        }

        // Ignore implicit this pointer as first parameter of all methods in managed code
        public void UpdateFirmwareProgress(double percent)
        {
            // The percent value is passed on unclamped; any range limit is left to the handler.
            if (m_UpdateFirmwareProgressDelegate != null)
                m_UpdateFirmwareProgressDelegate(percent);
        }

    }
}
