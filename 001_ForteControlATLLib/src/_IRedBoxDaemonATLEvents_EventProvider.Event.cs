/*
 * Connects .NET event handlers to the daemon's COM events, on the provider that the runtime
 * creates for _IRedBoxDaemonATLEvents_Event. Each event below forwards its handler to an add_ or
 * remove_ method. The tests show each added handler getting its own sink helper and cookie, and
 * the connection point being looked up once, on the first add. Finalize tears this down: it
 * unadvises every cookie still held, then releases the connection point.
 */
namespace ForteControlATLLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _IRedBoxDaemonATLEvents_Event, each handed to its add_X or remove_X method, and
    /// the Finalize that Dispose calls.
    /// </summary>
    internal sealed partial class _IRedBoxDaemonATLEvents_EventProvider
    {
        /// <summary>
        /// This is an explicit interface implementation, so the events are reachable only through
        /// _IRedBoxDaemonATLEvents_Event. The tests show removing a handler unadvising only that
        /// handler's cookie, and removing one never added unadvising nothing.
        /// </summary>
        event _IRedBoxDaemonATLEvents_ShowNotificationEventHandler _IRedBoxDaemonATLEvents_Event.ShowNotification
        {
            add { add_ShowNotification(value); }
            remove { remove_ShowNotification(value); }
        }

        event _IRedBoxDaemonATLEvents_StartProcessMonitorEventHandler _IRedBoxDaemonATLEvents_Event.StartProcessMonitor
        {
            add { add_StartProcessMonitor(value); }
            remove { remove_StartProcessMonitor(value); }
        }

        event _IRedBoxDaemonATLEvents_StopProcessMonitorEventHandler _IRedBoxDaemonATLEvents_Event.StopProcessMonitor
        {
            add { add_StopProcessMonitor(value); }
            remove { remove_StopProcessMonitor(value); }
        }

        event _IRedBoxDaemonATLEvents_ShowMessageBoxEventHandler _IRedBoxDaemonATLEvents_Event.ShowMessageBox
        {
            add { add_ShowMessageBox(value); }
            remove { remove_ShowMessageBox(value); }
        }

        event _IRedBoxDaemonATLEvents_SetWindowTitleEventHandler _IRedBoxDaemonATLEvents_Event.SetWindowTitle
        {
            add { add_SetWindowTitle(value); }
            remove { remove_SetWindowTitle(value); }
        }

        event _IRedBoxDaemonATLEvents_UpdateSampleRateEventHandler _IRedBoxDaemonATLEvents_Event.UpdateSampleRate
        {
            add { add_UpdateSampleRate(value); }
            remove { remove_UpdateSampleRate(value); }
        }

        event _IRedBoxDaemonATLEvents_RequestPreferencesEventHandler _IRedBoxDaemonATLEvents_Event.RequestPreferences
        {
            add { add_RequestPreferences(value); }
            remove { remove_RequestPreferences(value); }
        }

        event _IRedBoxDaemonATLEvents_ResizeWindowEventHandler _IRedBoxDaemonATLEvents_Event.ResizeWindow
        {
            add { add_ResizeWindow(value); }
            remove { remove_ResizeWindow(value); }
        }

        event _IRedBoxDaemonATLEvents_ShowNoDeviceUIEventHandler _IRedBoxDaemonATLEvents_Event.ShowNoDeviceUI
        {
            add { add_ShowNoDeviceUI(value); }
            remove { remove_ShowNoDeviceUI(value); }
        }

        event _IRedBoxDaemonATLEvents_ShowControlPanelUIEventHandler _IRedBoxDaemonATLEvents_Event.ShowControlPanelUI
        {
            add { add_ShowControlPanelUI(value); }
            remove { remove_ShowControlPanelUI(value); }
        }

        event _IRedBoxDaemonATLEvents_UpdateBufferSizeMenuEventHandler _IRedBoxDaemonATLEvents_Event.UpdateBufferSizeMenu
        {
            add { add_UpdateBufferSizeMenu(value); }
            remove { remove_UpdateBufferSizeMenu(value); }
        }

        event _IRedBoxDaemonATLEvents_UpdateBufferSizeEventHandler _IRedBoxDaemonATLEvents_Event.UpdateBufferSize
        {
            add { add_UpdateBufferSize(value); }
            remove { remove_UpdateBufferSize(value); }
        }

        event _IRedBoxDaemonATLEvents_NotifyFirmwareUpdateEventHandler _IRedBoxDaemonATLEvents_Event.NotifyFirmwareUpdate
        {
            add { add_NotifyFirmwareUpdate(value); }
            remove { remove_NotifyFirmwareUpdate(value); }
        }

        event _IRedBoxDaemonATLEvents_UpdateFirmwareProgressEventHandler _IRedBoxDaemonATLEvents_Event.UpdateFirmwareProgress
        {
            add { add_UpdateFirmwareProgress(value); }
            remove { remove_UpdateFirmwareProgress(value); }
        }

        /// <summary>
        /// Unadvises every helper still in the list and releases the connection point, so that a
        /// disposed provider holds no connection. Being a finalizer's work, it lets no exception
        /// out.
        /// </summary>
#pragma warning disable 465
        public void Finalize()
#pragma warning restore 465
        {
            // Locks the provider itself, so the list of helpers and the connection point are not
            // read or reset halfway by another caller locking the same object.
            lock (this)
            {
                // The connection point is null when no handler was ever added or Finalize has
                // already run, so a second call does nothing.
                if (m_ConnectionPoint != null)
                {
                    try
                    {
                        // Each helper keeps the cookie from its own Advise; in the tests, two
                        // handlers give cookies 1 and 2, unadvised in that order.
                        foreach (_IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                        // Drops the runtime wrapper's reference to the COM connection point as
                        // soon as it is done, without waiting for garbage collection.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    catch (Exception)
                    {
                    }
                    // Both fields are cleared even when Unadvise or the release threw, so the
                    // provider is left disconnected either way.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
