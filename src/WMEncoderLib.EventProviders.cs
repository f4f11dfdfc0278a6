/*
 * Bridges .NET events to a COM connection point. Each handler that is attached gets its own new
 * sink-helper object holding that one delegate, and the helper is advised on the source's
 * connection point. Detaching a handler finds a helper with an equal delegate, unadvises it by its
 * cookie and drops it from the list. ComEventProvider holds the shared helper list and the single
 * connection point found at construction. Each concrete provider supplies only where a helper
 * keeps its cookie, and maps every event's add and remove onto Add and Remove with a lambda that
 * sets or compares one delegate field.
 */
namespace WMEncoderLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// T must be a reference type so that Find in Remove can return null when no helper matches.
    /// </summary>
    internal abstract class ComEventProvider<T> where T : class
    {
        /// <summary>
        /// Holds one helper per attached handler, in attach order. A handler attached twice gets
        /// two helpers, and each removal takes the earliest match.
        /// </summary>
        private readonly List<T> m_aEventSinkHelpers = new List<T>();
        private readonly IConnectionPoint m_ConnectionPoint;

        protected ComEventProvider(object obj)
        {
            // Uses the GUID of the first interface T reports as the event interface to connect to;
            // a helper type implementing no interface throws here.
            Guid iid = typeof(T).GetInterfaces()[0].GUID;
            ((IConnectionPointContainer) obj).FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
        }

        /// <summary>
        /// Returns a reference into the helper, so that Advise can write the cookie straight into
        /// the helper's field and Remove can read it back later.
        /// </summary>
        protected abstract ref int Cookie(T helper);

        protected void Add(Action<T> handle)
        {
            // Passing true allows helper types whose parameterless constructor is not public.
            T helper = (T) Activator.CreateInstance(typeof(T), true);
            // The delegate is stored before Advise, so the helper is complete before the source
            // can call it.
            handle(helper);
            this.m_ConnectionPoint.Advise(helper, out this.Cookie(helper));
            // The helper is tracked only after Advise returns; if Advise throws, nothing is added
            // and there is nothing to unadvise.
            this.m_aEventSinkHelpers.Add(helper);
        }

        protected void Remove(Predicate<T> match)
        {
            // The predicate compares delegates with ==, which matches a different delegate
            // instance with the same target and method.
            T helper = this.m_aEventSinkHelpers.Find(match);
            // Removing a handler that was never attached does nothing.
            if (helper != null)
            {
                this.m_ConnectionPoint.Unadvise(this.Cookie(helper));
                this.m_aEventSinkHelpers.Remove(helper);
            }
        }
    }

    internal sealed class _IWMEncoderEvents_EventProvider : ComEventProvider<_IWMEncoderEvents_SinkHelper>, _IWMEncoderEvents_Event
    {
        public _IWMEncoderEvents_EventProvider(object obj) : base(obj)
        {
        }

        /// <summary>
        /// Points at the helper's own cookie field, which Advise fills and Unadvise reads.
        /// </summary>
        protected override ref int Cookie(_IWMEncoderEvents_SinkHelper helper) => ref helper.m_dwCookie;

        /// <summary>
        /// Every event follows the same pattern: add creates and advises a helper with only this
        /// field set, and remove unadvises the first helper whose field equals the handler.
        /// </summary>
        public event _IWMEncoderEvents_OnClientDNSNameResolvedEventHandler OnClientDNSNameResolved { add => Add(sink => sink.m_OnClientDNSNameResolvedDelegate = value); remove => Remove(sink => sink.m_OnClientDNSNameResolvedDelegate == value); }
        public event _IWMEncoderEvents_OnAcquireCredentialsEventHandler OnAcquireCredentials { add => Add(sink => sink.m_OnAcquireCredentialsDelegate = value); remove => Remove(sink => sink.m_OnAcquireCredentialsDelegate == value); }
        public event _IWMEncoderEvents_OnIndexerStateChangeEventHandler OnIndexerStateChange { add => Add(sink => sink.m_OnIndexerStateChangeDelegate = value); remove => Remove(sink => sink.m_OnIndexerStateChangeDelegate == value); }
        public event _IWMEncoderEvents_OnDeviceControlStateChangeEventHandler OnDeviceControlStateChange { add => Add(sink => sink.m_OnDeviceControlStateChangeDelegate = value); remove => Remove(sink => sink.m_OnDeviceControlStateChangeDelegate == value); }
        public event _IWMEncoderEvents_OnSourceStateChangeEventHandler OnSourceStateChange { add => Add(sink => sink.m_OnSourceStateChangeDelegate = value); remove => Remove(sink => sink.m_OnSourceStateChangeDelegate == value); }
        public event _IWMEncoderEvents_OnClientDisconnectEventHandler OnClientDisconnect { add => Add(sink => sink.m_OnClientDisconnectDelegate = value); remove => Remove(sink => sink.m_OnClientDisconnectDelegate == value); }
        public event _IWMEncoderEvents_OnClientConnectEventHandler OnClientConnect { add => Add(sink => sink.m_OnClientConnectDelegate = value); remove => Remove(sink => sink.m_OnClientConnectDelegate == value); }
        public event _IWMEncoderEvents_OnConfigChangeEventHandler OnConfigChange { add => Add(sink => sink.m_OnConfigChangeDelegate = value); remove => Remove(sink => sink.m_OnConfigChangeDelegate == value); }
        public event _IWMEncoderEvents_OnArchiveStateChangeEventHandler OnArchiveStateChange { add => Add(sink => sink.m_OnArchiveStateChangeDelegate = value); remove => Remove(sink => sink.m_OnArchiveStateChangeDelegate == value); }
        public event _IWMEncoderEvents_OnErrorEventHandler OnError { add => Add(sink => sink.m_OnErrorDelegate = value); remove => Remove(sink => sink.m_OnErrorDelegate == value); }
        public event _IWMEncoderEvents_OnStateChangeEventHandler OnStateChange { add => Add(sink => sink.m_OnStateChangeDelegate = value); remove => Remove(sink => sink.m_OnStateChangeDelegate == value); }
    }

    internal sealed class _IWMEncBasicEditEvents_EventProvider : ComEventProvider<_IWMEncBasicEditEvents_SinkHelper>, _IWMEncBasicEditEvents_Event
    {
        public _IWMEncBasicEditEvents_EventProvider(object obj) : base(obj)
        {
        }

        protected override ref int Cookie(_IWMEncBasicEditEvents_SinkHelper helper) => ref helper.m_dwCookie;

        public event _IWMEncBasicEditEvents_OnErrorEventHandler OnError { add => Add(sink => sink.m_OnErrorDelegate = value); remove => Remove(sink => sink.m_OnErrorDelegate == value); }
        public event _IWMEncBasicEditEvents_OnStateChangeEventHandler OnStateChange { add => Add(sink => sink.m_OnStateChangeDelegate = value); remove => Remove(sink => sink.m_OnStateChangeDelegate == value); }
    }
}
