/*
 * Delegate matching the basic-edit OnError signature, carrying the HRESULT as an int.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IWMEncBasicEditEvents_OnErrorEventHandler([In] int hResult);
}
