#pragma warning disable 1591

namespace ForteControlATLLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// Class that provides extended event support through the IConnectionPointContainer interface
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class _IRedBoxDaemonATLEvents_EventProvider : _IRedBoxDaemonATLEvents_Event, IDisposable
    {
        // Private member variables.
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per subscribed delegate, shared by every event. Each helper has only the
        /// delegate field set for the event it was added through. The list is null before the first
        /// add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Also serves as the "connected" marker. Null means there is no live subscription of any
        /// kind, so the next add must run Init first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        // Constructor.
        public _IRedBoxDaemonATLEvents_EventProvider(Object RCWEventProvider)
        {
            // The cast throws InvalidCastException if the object does not expose
            // IConnectionPointContainer. No connection point is looked up here; that waits for the
            // first add, so a provider with no subscribers holds none.
            m_ConnectionPointContainer = (IConnectionPointContainer)RCWEventProvider;
        }

        public void Dispose()
        {
            Finalize();
            // Stops the finalizer from running a second time, since Finalize was already called
            // directly above.
            GC.SuppressFinalize(this);
        }

        // Initialization function that locates container connection points.
        private void Init()
        {
            IConnectionPoint	TempConnectionPoint = null;
			// IID of the managed source interface. FindConnectionPoint matches it against the
			// container's connection points, so these bytes must stay equal to the event interface
			// the service raises.
			Guid				ManagedIID = new Guid(new byte[] { 0xb4, 0x66, 0xaa, 0xc0, 0x24, 0xb7, 0xe5, 0x41, 0xb5, 0xf7, 0xf, 0xe3, 0x40, 0xe5, 0x48, 0x77 });

            // Locate the connection point using the managed event interface GUID (we can only support the managed 
            // interface as the source interface by using an external connection point) and make sure the inner 
            // object supports the connection point we are looking for.
			m_ConnectionPointContainer.FindConnectionPoint(ref ManagedIID, out TempConnectionPoint);
            // A failing FindConnectionPoint surfaces as an exception before this assignment. That
            // leaves m_ConnectionPoint null, so the next add runs Init again.
            m_ConnectionPoint = (IConnectionPoint)TempConnectionPoint;

            // Create the list that will hold the event sink helpers.
            m_aEventSinkHelpers = new ArrayList();
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.ShowNotification.
        public void add_ShowNotification(_IRedBoxDaemonATLEvents_ShowNotificationEventHandler theDelegate)
        {
            // Every add and remove locks the same object, so Init runs once per subscription cycle
            // and the list and connection point always change together.
            lock (this)
            {
                // Runs on the first add after construction, and again after the last remove has
                // released the connection point. In both cases Init gives a fresh list.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // Each add makes its own Advise call, so the service holds one connection per
                // delegate. Adding the same delegate twice gives two connections and two calls per
                // event. If Advise throws, the helper never reaches the list and remove has
                // nothing to unadvise.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                // The cookie is kept on the helper because remove needs it for Unadvise.
                EventSinkHelper.m_dwCookie = Cookie;
                // Only this field is set and the other delegate fields stay null. That is what
                // lets a remove for a different event pass over this helper.
                EventSinkHelper.m_ShowNotificationDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.ShowNotification.
        public void remove_ShowNotification(_IRedBoxDaemonATLEvents_ShowNotificationEventHandler theDelegate)
        {
            lock (this)
            {
                // Null when nothing has been added, or after the last helper was removed. Removing
                // then does nothing and throws nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    // Count is read once before the loop. The list shrinking inside the loop
                    // doesn't matter because the loop breaks right after RemoveAt.
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Delegate Equals compares target and method, so a new delegate instance
                        // built from the same method and object still matches.
                        if ((EventSinkHelper.m_ShowNotificationDelegate != null) && EventSinkHelper.m_ShowNotificationDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            // Drops only this helper's connection; every other helper's cookie
                            // stays advised.
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // Count was taken before RemoveAt, so 1 means the list is now empty.
                            // Example: helpers for ShowNotification and ResizeWindow give Count 2
                            // on the first remove, and the connection point is kept. Removing the
                            // other one afterwards sees Count 1 and releases it. Because the list
                            // is shared, release waits until no event of any kind is subscribed.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The list and the connection point go null together; the next add
                                // rebuilds both through Init.
                                m_aEventSinkHelpers = null;
                            }
                            // Stops at the first match, so a delegate added twice needs two
                            // removes.
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.StartProcessMonitor.
        public void add_StartProcessMonitor(_IRedBoxDaemonATLEvents_StartProcessMonitorEventHandler theDelegate)
        {
            lock (this)
            {
                // Same lazy start as the other adds: a null connection point means Init must run
                // first.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per StartProcessMonitor delegate, each with its own cookie.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the StartProcessMonitor field is set on this helper.
                EventSinkHelper.m_StartProcessMonitorDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.StartProcessMonitor.
        public void remove_StartProcessMonitor(_IRedBoxDaemonATLEvents_StartProcessMonitorEventHandler theDelegate)
        {
            lock (this)
            {
                // A remove before any add, or after everything was removed, is a no-op.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Helpers added for other events have this field null and are skipped.
                        if ((EventSinkHelper.m_StartProcessMonitorDelegate != null) && EventSinkHelper.m_StartProcessMonitorDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // Count was read before RemoveAt, so 1 means no helper for any event
                            // is left.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.StopProcessMonitor.
        public void add_StopProcessMonitor(_IRedBoxDaemonATLEvents_StopProcessMonitorEventHandler theDelegate)
        {
            lock (this)
            {
                // Init also runs here after the last helper of any event was removed.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // A separate connection per delegate; a duplicate add gives two calls per event.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the StopProcessMonitor field is set; remove relies on that.
                EventSinkHelper.m_StopProcessMonitorDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.StopProcessMonitor.
        public void remove_StopProcessMonitor(_IRedBoxDaemonATLEvents_StopProcessMonitorEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Matches on delegate equality, not instance identity; the earliest-added
                        // matching helper goes first.
                        if ((EventSinkHelper.m_StopProcessMonitorDelegate != null) && EventSinkHelper.m_StopProcessMonitorDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // Releases the connection point only when the shared list had exactly
                            // one helper.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.ShowMessageBox.
        public void add_ShowMessageBox(_IRedBoxDaemonATLEvents_ShowMessageBoxEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // If Advise throws, no helper is added and the list keeps its previous contents.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the ShowMessageBox field is set.
                EventSinkHelper.m_ShowMessageBoxDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.ShowMessageBox.
        public void remove_ShowMessageBox(_IRedBoxDaemonATLEvents_ShowMessageBoxEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Only helpers added through add_ShowMessageBox can match here.
                        if ((EventSinkHelper.m_ShowMessageBoxDelegate != null) && EventSinkHelper.m_ShowMessageBoxDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // A count of 1 before RemoveAt means the list is now empty.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.SetWindowTitle.
        public void add_SetWindowTitle(_IRedBoxDaemonATLEvents_SetWindowTitleEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // Each SetWindowTitle delegate gets its own connection and cookie.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the SetWindowTitle field is set.
                EventSinkHelper.m_SetWindowTitleDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.SetWindowTitle.
        public void remove_SetWindowTitle(_IRedBoxDaemonATLEvents_SetWindowTitleEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Helpers for other events have this field null and are passed over.
                        if ((EventSinkHelper.m_SetWindowTitleDelegate != null) && EventSinkHelper.m_SetWindowTitleDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // Release waits until no event of any kind still has a helper.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.UpdateSampleRate.
        public void add_UpdateSampleRate(_IRedBoxDaemonATLEvents_UpdateSampleRateEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per UpdateSampleRate delegate.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the UpdateSampleRate field is set.
                EventSinkHelper.m_UpdateSampleRateDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.UpdateSampleRate.
        public void remove_UpdateSampleRate(_IRedBoxDaemonATLEvents_UpdateSampleRateEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // An equal delegate from a different instance still matches; only the
                        // first one is removed.
                        if ((EventSinkHelper.m_UpdateSampleRateDelegate != null) && EventSinkHelper.m_UpdateSampleRateDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // A count of 1 taken before RemoveAt means this was the last helper.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.RequestPreferences.
        public void add_RequestPreferences(_IRedBoxDaemonATLEvents_RequestPreferencesEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per RequestPreferences delegate.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the RequestPreferences field is set.
                EventSinkHelper.m_RequestPreferencesDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.RequestPreferences.
        public void remove_RequestPreferences(_IRedBoxDaemonATLEvents_RequestPreferencesEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Only helpers added through add_RequestPreferences can match here.
                        if ((EventSinkHelper.m_RequestPreferencesDelegate != null) && EventSinkHelper.m_RequestPreferencesDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // The shared list is empty only when Count was 1 before removal.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.ResizeWindow.
        public void add_ResizeWindow(_IRedBoxDaemonATLEvents_ResizeWindowEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per ResizeWindow delegate.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the ResizeWindow field is set.
                EventSinkHelper.m_ResizeWindowDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.ResizeWindow.
        public void remove_ResizeWindow(_IRedBoxDaemonATLEvents_ResizeWindowEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Helpers for other events have this field null and are skipped.
                        if ((EventSinkHelper.m_ResizeWindowDelegate != null) && EventSinkHelper.m_ResizeWindowDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // Release waits until no event of any kind still has a helper.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.ShowNoDeviceUI.
        public void add_ShowNoDeviceUI(_IRedBoxDaemonATLEvents_ShowNoDeviceUIEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per ShowNoDeviceUI delegate.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the ShowNoDeviceUI field is set.
                EventSinkHelper.m_ShowNoDeviceUIDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.ShowNoDeviceUI.
        public void remove_ShowNoDeviceUI(_IRedBoxDaemonATLEvents_ShowNoDeviceUIEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // The earliest-added matching helper is removed; any duplicates stay
                        // subscribed.
                        if ((EventSinkHelper.m_ShowNoDeviceUIDelegate != null) && EventSinkHelper.m_ShowNoDeviceUIDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // A count of 1 taken before RemoveAt means this was the last helper.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.ShowControlPanelUI.
        public void add_ShowControlPanelUI(_IRedBoxDaemonATLEvents_ShowControlPanelUIEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per ShowControlPanelUI delegate.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the ShowControlPanelUI field is set.
                EventSinkHelper.m_ShowControlPanelUIDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.ShowControlPanelUI.
        public void remove_ShowControlPanelUI(_IRedBoxDaemonATLEvents_ShowControlPanelUIEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Only helpers added through add_ShowControlPanelUI can match here.
                        if ((EventSinkHelper.m_ShowControlPanelUIDelegate != null) && EventSinkHelper.m_ShowControlPanelUIDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // The shared list is empty only when Count was 1 before removal.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.UpdateBufferSizeMenu.
        public void add_UpdateBufferSizeMenu(_IRedBoxDaemonATLEvents_UpdateBufferSizeMenuEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per UpdateBufferSizeMenu delegate, separate from
                // UpdateBufferSize.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the UpdateBufferSizeMenu field is set, so UpdateBufferSize removes never
                // match this helper.
                EventSinkHelper.m_UpdateBufferSizeMenuDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.UpdateBufferSizeMenu.
        public void remove_UpdateBufferSizeMenu(_IRedBoxDaemonATLEvents_UpdateBufferSizeMenuEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Compares only the UpdateBufferSizeMenu field, so UpdateBufferSize
                        // helpers are skipped.
                        if ((EventSinkHelper.m_UpdateBufferSizeMenuDelegate != null) && EventSinkHelper.m_UpdateBufferSizeMenuDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // Release waits until no event of any kind still has a helper.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.UpdateBufferSize.
        public void add_UpdateBufferSize(_IRedBoxDaemonATLEvents_UpdateBufferSizeEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per UpdateBufferSize delegate.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the UpdateBufferSize field is set.
                EventSinkHelper.m_UpdateBufferSizeDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.UpdateBufferSize.
        public void remove_UpdateBufferSize(_IRedBoxDaemonATLEvents_UpdateBufferSizeEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Compares only the UpdateBufferSize field, so UpdateBufferSizeMenu
                        // helpers are skipped.
                        if ((EventSinkHelper.m_UpdateBufferSizeDelegate != null) && EventSinkHelper.m_UpdateBufferSizeDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // A count of 1 taken before RemoveAt means this was the last helper.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.NotifyFirmwareUpdate.
        public void add_NotifyFirmwareUpdate(_IRedBoxDaemonATLEvents_NotifyFirmwareUpdateEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per NotifyFirmwareUpdate delegate, separate from
                // UpdateFirmwareProgress.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the NotifyFirmwareUpdate field is set.
                EventSinkHelper.m_NotifyFirmwareUpdateDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.NotifyFirmwareUpdate.
        public void remove_NotifyFirmwareUpdate(_IRedBoxDaemonATLEvents_NotifyFirmwareUpdateEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Compares only the NotifyFirmwareUpdate field, so UpdateFirmwareProgress
                        // helpers are skipped.
                        if ((EventSinkHelper.m_NotifyFirmwareUpdateDelegate != null) && EventSinkHelper.m_NotifyFirmwareUpdateDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // The shared list is empty only when Count was 1 before removal.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Implementation of add for _IRedBoxDaemonATLEvents.UpdateFirmwareProgress.
        public void add_UpdateFirmwareProgress(_IRedBoxDaemonATLEvents_UpdateFirmwareProgressEventHandler theDelegate)
        {
            lock (this)
            {
                // Lazy Init, same rule as the other adds.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink helper.
                _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = new _IRedBoxDaemonATLEvents_SinkHelper();
                Int32  Cookie = 0;
                // One connection per UpdateFirmwareProgress delegate.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only the UpdateFirmwareProgress field is set.
                EventSinkHelper.m_UpdateFirmwareProgressDelegate = theDelegate;

                // Add the sink helper to the helper's list.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Implementation of remove for _IRedBoxDaemonATLEvents.UpdateFirmwareProgress.
        public void remove_UpdateFirmwareProgress(_IRedBoxDaemonATLEvents_UpdateFirmwareProgressEventHandler theDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the specified delegate in the ArrayList.
                    Int32 Count = m_aEventSinkHelpers.Count;
                    for (Int32 Index = 0; Index < Count; Index++)
                    {
                        // If we found the sink helper with the delegate, then remove it from the list and unadvise.
                        _IRedBoxDaemonATLEvents_SinkHelper EventSinkHelper = (_IRedBoxDaemonATLEvents_SinkHelper)m_aEventSinkHelpers[Index];
                        // Compares only the UpdateFirmwareProgress field, so NotifyFirmwareUpdate
                        // helpers are skipped.
                        if ((EventSinkHelper.m_UpdateFirmwareProgressDelegate != null) && EventSinkHelper.m_UpdateFirmwareProgressDelegate.Equals(theDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            // Release waits until no event of any kind still has a helper.
                            if (Count == 1)
                            {
                                // If we removed the last element in the list, release the connection
                                // point and NULL it out. This has to be done so that we cut our reference
                                // count on the container and don't cause a cycle.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
