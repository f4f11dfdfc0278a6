// Stand-in for Windows' COM runtime, which Mono lacks: creates the stand-ins and wires their events.
namespace WMEncoderStandIn;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using WMEncoderLib;

public static class ComHost
{
    private static readonly ConditionalWeakTable<object, Hashtable> Providers = new();

    public static void Register()
    {
        var table = (Hashtable) typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        table[typeof(WMEncoderClass)] = Create<Encoder>();
        table[typeof(WMEncProfile2Class)] = Create<Profile>();
        table[typeof(WMEncProfileManagerClass)] = Create<ProfileManager>();
        table[typeof(WMEncStreamEditClass)] = Create<StreamEdit>();
        table[typeof(WMEncoderAppClass)] = Create<EncoderApp>();
    }

    private static ObjectCreationDelegate Create<T>() where T : new() => aggregator => Marshal.GetIUnknownForObject(new T());

    public static T Events<T>(object source)
    {
        var providers = Providers.GetOrCreateValue(source);
        return (T) (providers[typeof(T)] ?? (providers[typeof(T)] = Activator.CreateInstance(typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, source)));
    }

    internal static COMException WrongState() => new COMException(null, unchecked((int) 0x8000FFFF));
}

public abstract class ConnectionPoints<T> : IConnectionPointContainer, IConnectionPoint
{
    private readonly Dictionary<int, T> sinks = new();
    private int cookies;

    /// <summary>
    /// Throws NotImplementedException, whereas a COM connection point container returns an
    /// enumerator of its connection points.
    /// </summary>
    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => ppCP = riid == typeof(T).GUID ? this : throw new COMException(null, unchecked((int) 0x80040200));
    public void GetConnectionInterface(out Guid pIID) => pIID = typeof(T).GUID;
    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;
    public void Advise(object pUnkSink, out int pdwCookie) => sinks[pdwCookie = ++cookies] = (T) pUnkSink;
    public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);
    /// <summary>
    /// Throws NotImplementedException, whereas a COM connection point returns an enumerator of its
    /// current connections.
    /// </summary>
    public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    protected void Raise(Action<T> send) => sinks.Values.ToList().ForEach(send);
}

internal class Settings : SortedDictionary<string, string>
{
    public Settings(string text = "")
    {
        foreach (var line in text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var pair = line.Split(new[] { '=' }, 2);
            this[pair[0]] = pair[1];
        }
    }

    public override string ToString() => string.Concat(this.Select(setting => setting.Key + "=" + setting.Value + "\n"));
}
