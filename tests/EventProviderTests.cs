/*
 * Runs every event of every COM event interface in the library assembly through the provider that
 * ComEvents.Provider builds over a container that records lookups. It then checks how adding and
 * removing handlers turn into lookups, advises and unadvises. The discovered interfaces feed the
 * xUnit data sources. Each test resolves the sink interface from the attribute, builds the
 * provider, attaches compiled recorder delegates and fires sink methods straight through the
 * connection point. The state under test is the lookup list, the point's Count and its COM
 * reference count. A lookup happens only when an add finds no sinks, each added handler is one
 * sink, and the point is released once the last sink leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using UCCollaborationLib;
using UCCollaborationLib.Stubs;
using Xunit;

/// <summary>
/// The rules that every event provider of the library follows, checked for each event of each
/// provider, through the connection points of the stand-in server.
/// </summary>
public class EventProviderTests
{
    /// <summary>A connection point container that records each lookup.</summary>
    sealed class Source : ConnectionPointContainer, IConnectionPointContainer
    {
        /// <summary>
        /// Interface IDs in the order the provider asked for them; the tests count entries to see
        /// exactly when a new lookup took place.
        /// </summary>
        public readonly List<Guid> Lookups = new List<Guid>();

        public Source(params Type[] sourceInterfaces) : base(sourceInterfaces) { }

        /// <summary>
        /// Explicit implementation, so calls made through the COM interface are recorded; it
        /// records before delegating, so a lookup that then fails still counts, which the
        /// missing-point test relies on.
        /// </summary>
        void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            Lookups.Add(riid);
            FindConnectionPoint(ref riid, out ppCP);
        }
    }

    /// <summary>References that COM callers hold on the connection point.</summary>
    static int References(ConnectionPoint point)
    {
        // GetIUnknownForObject adds one reference and Release drops it again, returning what is
        // left, so the result counts only the references held by others; above 0 means a provider
        // still keeps the point.
        return Marshal.Release(Marshal.GetIUnknownForObject(point));
    }

    /// <summary>
    /// Computed once and shared by both data sources, so each theory covers the same set of
    /// interfaces.
    /// </summary>
    static readonly Type[] EventInterfaces = typeof(LyncClient).Assembly.GetTypes()
        .Where(t => t.IsInterface && Attribute.IsDefined(t, typeof(ComEventInterfaceAttribute))).ToArray();

    public static IEnumerable<object[]> Providers() { return EventInterfaces.Select(t => new object[] { t.Name }); }

    public static IEnumerable<object[]> Events()
    {
        // One row per interface and event pair, so each event runs as its own test case.
        return EventInterfaces.SelectMany(t => t.GetEvents().Select(e => new object[] { t.Name, e.Name }));
    }

    static Type EventInterface(string name) { return EventInterfaces.Single(t => t.Name == name); }

    static Type SourceInterface(Type eventInterface)
    {
        // The attribute's SourceInterface is the sink interface whose connection point the
        // provider has to look up.
        return ((ComEventInterfaceAttribute)Attribute.GetCustomAttribute(eventInterface, typeof(ComEventInterfaceAttribute))).SourceInterface;
    }

    static Delegate Recorder(Type handlerType, List<string> calls, string tag)
    {
        // Builds a delegate of the exact handler type whose body ignores all arguments and appends
        // the tag, so one helper serves every handler signature.
        var parameters = handlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
        var body = Expression.Call(Expression.Constant(calls), typeof(List<string>).GetMethod("Add"), Expression.Constant(tag));
        return Expression.Lambda(handlerType, body, parameters).Compile();
    }

    static void Fire(ConnectionPoint point, Type sourceInterface, string eventName)
    {
        var method = sourceInterface.GetMethod(eventName);
        // Value types get their default and reference types get null, which is enough because the
        // recorders never read their arguments.
        var arguments = method.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
        point.Fire<object>(sink => method.Invoke(sink, arguments));
    }

    [Theory, MemberData(nameof(Events))]
    public void AddAndRemove_FollowTheProviderRules(string interfaceName, string eventName)
    {
        var eventInterface = EventInterface(interfaceName);
        var sourceInterface = SourceInterface(eventInterface);
        var source = new Source(sourceInterface);
        var point = source.PointOf(sourceInterface);
        var provider = ComEvents.Provider(source, eventInterface);
        var evt = eventInterface.GetEvent(eventName);
        var calls = new List<string>();
        var handler = Recorder(evt.EventHandlerType, calls, "a");
        var other = Recorder(evt.EventHandlerType, calls, "b");
        // Creating the provider alone must not look up the connection point.
        Assert.Empty(source.Lookups);

        // Removing a handler that was never added must do nothing, with no lookup and no error.
        evt.RemoveEventHandler(provider, handler);
        evt.AddEventHandler(provider, handler);
        evt.AddEventHandler(provider, handler);
        // The same handler added twice causes one lookup but two advises, so the point holds two
        // sinks and one fire records a twice.
        Assert.Equal(new[] { sourceInterface.GUID }, source.Lookups);
        Assert.Equal(2, point.Count);
        Fire(point, sourceInterface, eventName);
        Assert.Equal(new[] { "a", "a" }, calls);
        // Firing every other method of the sink interface must not reach this event's handlers, so
        // the count stays at 2.
        foreach (var otherEvent in sourceInterface.GetMethods().Where(m => m.Name != eventName))
            Fire(point, sourceInterface, otherEvent.Name);
        Assert.Equal(2, calls.Count);

        // Removing a handler that is not attached changes nothing; removing handler once drops
        // only one of its two sinks, so the next fire records a single a.
        evt.RemoveEventHandler(provider, other);
        evt.RemoveEventHandler(provider, handler);
        calls.Clear();
        Fire(point, sourceInterface, eventName);
        Assert.Equal(new[] { "a" }, calls);

        // Measured while one sink remains; after the last remove the point must have no sinks and
        // no references left.
        int held = References(point);
        evt.RemoveEventHandler(provider, handler);
        Assert.Equal(0, point.Count);
        Assert.True(held > 0);
        Assert.Equal(0, References(point));
        // Adding after the point was released needs a fresh lookup, which makes the second entry.
        evt.AddEventHandler(provider, other);
        Assert.Equal(2, source.Lookups.Count);
        calls.Clear();
        Fire(point, sourceInterface, eventName);
        Assert.Equal(new[] { "b" }, calls);
        ((IDisposable)provider).Dispose();
    }

    [Theory, MemberData(nameof(Providers))]
    public void Dispose_UnadvisesEverySinkAndReleasesThePoint(string interfaceName)
    {
        var eventInterface = EventInterface(interfaceName);
        var sourceInterface = SourceInterface(eventInterface);
        var source = new Source(sourceInterface);
        var provider = ComEvents.Provider(source, eventInterface);
        var events = eventInterface.GetEvents();
        var calls = new List<string>();
        foreach (var evt in events)
            evt.AddEventHandler(provider, Recorder(evt.EventHandlerType, calls, evt.Name));
        // Every event has a handler, so before dispose the point holds sinks and is referenced.
        int held = References(source.PointOf(sourceInterface));

        ((IDisposable)provider).Dispose();

        // Dispose must unadvise all sinks and drop every reference to the point.
        Assert.Equal(0, source.PointOf(sourceInterface).Count);
        Assert.True(held > 0);
        Assert.Equal(0, References(source.PointOf(sourceInterface)));
        ((IDisposable)provider).Dispose();
        // A second Dispose is harmless and the provider stays usable: the next add looks the point
        // up again, and only the new handler fires.
        events[0].AddEventHandler(provider, Recorder(events[0].EventHandlerType, calls, "again"));
        Assert.Equal(2, source.Lookups.Count);
        Fire(source.PointOf(sourceInterface), sourceInterface, events[0].Name);
        Assert.Equal(new[] { "again" }, calls);
        ((IDisposable)provider).Dispose();
    }

    [Theory, MemberData(nameof(Providers))]
    public void Add_WhenTheSourceHasNoSuchPoint_ThrowsAndAdvisesNothing(string interfaceName)
    {
        var eventInterface = EventInterface(interfaceName);
        // Built with no source interfaces, so every lookup fails.
        var source = new Source();
        var provider = ComEvents.Provider(source, eventInterface);
        var evt = eventInterface.GetEvents()[0];
        var handler = Recorder(evt.EventHandlerType, new List<string>(), "a");

        // A failed add leaves nothing to remove, so the remove in between is a no-op; the second
        // add tries the lookup again instead of keeping the failure, which gives two lookups.
        Assert.ThrowsAny<Exception>(() => evt.AddEventHandler(provider, handler));
        evt.RemoveEventHandler(provider, handler);
        Assert.ThrowsAny<Exception>(() => evt.AddEventHandler(provider, handler));
        Assert.Equal(2, source.Lookups.Count);
    }
}
