/*
 * Delegate for encoder errors, carrying the HRESULT as a plain int.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnErrorEventHandler([In] int hResult);
}
