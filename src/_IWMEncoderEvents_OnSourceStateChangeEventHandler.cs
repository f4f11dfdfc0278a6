/*
 * Delegate for encoder source state changes; the source is identified by its type, a short index,
 * and a source group name marshalled as a BSTR.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnSourceStateChangeEventHandler([In] WMENC_SOURCE_STATE enumState, [In] WMENC_SOURCE_TYPE enumType, [In] short iIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrSourceGroup);
}
