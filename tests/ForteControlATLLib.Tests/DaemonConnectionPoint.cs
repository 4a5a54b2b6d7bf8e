/*
 * A fake of the daemon's connection point container and connection point, used to test the event
 * provider. Advise hands out increasing cookies and keeps each sink under its cookie. Unadvise
 * records the cookie and drops the sink. Raise calls every sink still advised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using ForteControlATLLib;

namespace ForteControlATLLib.Tests
{
    /// <summary>
    /// Stands in for the daemon's connection point: hands out cookies, keeps the advised sinks and
    /// raises an event by calling them as _IRedBoxDaemonATLEvents.
    /// </summary>
    sealed class DaemonConnectionPoint : IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// Maps each live cookie to its sink; the tests check it is empty after Dispose.
        /// </summary>
        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        public readonly List<int> Unadvised = new List<int>();
        /// <summary>
        /// Records each interface ID asked for, so tests can count lookups.
        /// </summary>
        public readonly List<Guid> FoundIids = new List<Guid>();
        private int _NextCookie = 1;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            FoundIids.Add(riid);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            // Cookies start at 1 and are never reused, so the first two advises get 1 and 2.
            pdwCookie = _NextCookie++;
            Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            Unadvised.Add(dwCookie);
            Sinks.Remove(dwCookie);
        }

        public void Raise(Action<_IRedBoxDaemonATLEvents> call)
        {
            // Copies the sinks first, so a sink unadvised during a call does not break the loop.
            foreach (object sink in Sinks.Values.ToList())
                call((_IRedBoxDaemonATLEvents)sink);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => pIID = typeof(_IRedBoxDaemonATLEvents).GUID;
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }
}
