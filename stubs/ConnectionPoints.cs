/*
 * Stand-in for the client's COM server: the connection points that its objects expose. A point
 * keeps the sinks advised on it and calls them when the object fires an event. The container hands
 * each point out through a runtime-callable wrapper, as COM would, so that the event providers'
 * Marshal.ReleaseComObject works on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace UCCollaborationLib.Stubs
{
    public sealed class ConnectionPoint : IConnectionPoint
    {
        readonly Guid iid;
        readonly IConnectionPointContainer container;
        readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        int lastCookie;

        internal ConnectionPoint(Guid iid, IConnectionPointContainer container)
        {
            this.iid = iid;
            this.container = container;
        }

        /// <summary>Number of sinks advised now.</summary>
        public int Count { get { lock (sinks) return sinks.Count; } }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
                if (!sinks.Remove(dwCookie))
                    throw new COMException("No sink is advised with this cookie.", HResults.CONNECT_E_NOCONNECTION);
        }

        public void GetConnectionInterface(out Guid pIID) { pIID = iid; }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = container; }

        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        /// <summary>Calls every sink advised now, in the order they were advised.</summary>
        public void Fire<TEvents>(Action<TEvents> call)
        {
            object[] current;
            lock (sinks)
                current = sinks.OrderBy(s => s.Key).Select(s => s.Value).ToArray();
            foreach (var sink in current)
                call((TEvents)sink);
        }
    }

    /// <summary>
    /// Base of the stand-in's objects: one connection point per source interface that the object
    /// raises events through.
    /// </summary>
    public class ConnectionPointContainer : IConnectionPointContainer
    {
        readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        protected ConnectionPointContainer(params Type[] sourceInterfaces)
        {
            foreach (var source in sourceInterfaces)
                points.Add(source.GUID, new ConnectionPoint(source.GUID, this));
        }

        /// <summary>The connection point of one source interface.</summary>
        public ConnectionPoint PointOf(Type sourceInterface) { return points[sourceInterface.GUID]; }

        protected void Fire<TEvents>(Action<TEvents> call) { PointOf(typeof(TEvents)).Fire(call); }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ConnectionPoint point;
            if (!points.TryGetValue(riid, out point))
                throw new COMException("The object raises no events of this interface.", HResults.CONNECT_E_NOCONNECTION);
            ppCP = ConnectionPointWrapper.Wrap(point);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
    }

    /// <summary>Declared with IConnectionPoint's GUID so that "new" can make a wrapper of it.</summary>
    [ComImport, Guid("B196B286-BAB4-101A-B69C-00AA00341D07")]
    internal class ConnectionPointObject
    {
    }

    /// <summary>
    /// A runtime-callable wrapper whose COM side is the managed connection point: every call goes
    /// through COM marshaling to the point, and the wrapper can be released.
    /// </summary>
    internal sealed class ConnectionPointWrapper : ConnectionPointObject
    {
        [ThreadStatic] static ConnectionPoint wrapping;

        static ConnectionPointWrapper()
        {
            ExtensibleClassFactory.RegisterObjectCreationCallback(
                aggregator => Marshal.GetComInterfaceForObject(wrapping, typeof(IConnectionPoint)));
        }

        internal static IConnectionPoint Wrap(ConnectionPoint point)
        {
            wrapping = point;
            try { return (IConnectionPoint)(object)new ConnectionPointWrapper(); }
            finally { wrapping = null; }
        }
    }
}
