/*
 * Declares the delegate types through which the encoder's COM event interface calls back into .NET
 * handlers. The marshaling attributes tell the interop layer how to convert each argument: BSTRs
 * become strings and VARIANTs become boxed objects. ComVisible(false) keeps these delegates out of
 * what COM sees. Handlers of these types are attached through the events of the event provider.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;
    using static System.Runtime.InteropServices.UnmanagedType;

    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnClientDNSNameResolvedEventHandler([In, MarshalAs(BStr)] string bstrIPAddress, [In, MarshalAs(BStr)] string bstrDNSName);
    /// <summary>
    /// The three ref object parameters are VARIANTs passed in and out, so a handler can replace any
    /// of them and the new value is marshaled back to the COM caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnAcquireCredentialsEventHandler([In, MarshalAs(BStr)] string bstrRealm, [In, MarshalAs(BStr)] string bstrSite, [In, Out, MarshalAs(Struct)] ref object pvarUser, [In, Out, MarshalAs(Struct)] ref object pvarPassword, [In, Out, MarshalAs(Struct)] ref object plFlags);
    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnIndexerStateChangeEventHandler([In] WMENC_INDEXER_STATE enumIndexerState, [In, MarshalAs(BStr)] string bstrFile);
    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnDeviceControlStateChangeEventHandler([In] WMENC_DEVICECONTROL_STATE enumState, [In, MarshalAs(BStr)] string bstrName, [In, MarshalAs(BStr)] string bstrScheme);
    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnClientDisconnectEventHandler([In] WMENC_BROADCAST_PROTOCOL protocol, [In, MarshalAs(BStr)] string bstr);
    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnClientConnectEventHandler([In] WMENC_BROADCAST_PROTOCOL protocol, [In, MarshalAs(BStr)] string bstr);
    /// <summary>
    /// hResult arrives as a raw int and is not turned into an exception, so a handler must test it
    /// itself.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnConfigChangeEventHandler([In] int hResult, [In, MarshalAs(BStr)] string bstr);
}
