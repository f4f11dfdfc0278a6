/*
 * Delegate for encoder state changes, carrying the new WMENC_ENCODER_STATE value.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnStateChangeEventHandler([In] WMENC_ENCODER_STATE enumState);
}
