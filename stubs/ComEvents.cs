/*
 * Stand-in for the runtime's binding of .NET events on COM objects, which Mono lacks: it reads
 * ComEventInterfaceAttribute from the _IXxxEvents_Event interface, creates the library's event
 * provider for the object once, and adds and removes handlers through it. The provider and its
 * sink helpers do the rest.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib.Stubs
{
    public static class ComEvents
    {
        static readonly ConditionalWeakTable<object, Dictionary<Type, object>> providers =
            new ConditionalWeakTable<object, Dictionary<Type, object>>();

        /// <summary>The event provider of one event interface on one object, made on first use.</summary>
        public static object Provider(object comObject, Type eventInterface)
        {
            lock (providers)
            {
                var byInterface = providers.GetOrCreateValue(comObject);
                object provider;
                if (!byInterface.TryGetValue(eventInterface, out provider))
                {
                    var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(eventInterface, typeof(ComEventInterfaceAttribute));
                    provider = Activator.CreateInstance(attribute.EventProvider,
                        BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { comObject }, null);
                    byInterface.Add(eventInterface, provider);
                }
                return provider;
            }
        }

        /// <summary>Disposes the object's event providers, as the runtime does when it drops a wrapper.</summary>
        public static void DisposeAll(object comObject)
        {
            Dictionary<Type, object> byInterface;
            lock (providers)
                if (!providers.TryGetValue(comObject, out byInterface))
                    return;
            foreach (IDisposable provider in byInterface.Values)
                provider.Dispose();
        }

        public static void Add<TEventInterface>(object comObject, string eventName, Delegate handler)
        {
            typeof(TEventInterface).GetEvent(eventName).AddEventHandler(Provider(comObject, typeof(TEventInterface)), handler);
        }

        public static void Remove<TEventInterface>(object comObject, string eventName, Delegate handler)
        {
            typeof(TEventInterface).GetEvent(eventName).RemoveEventHandler(Provider(comObject, typeof(TEventInterface)), handler);
        }
    }
}
