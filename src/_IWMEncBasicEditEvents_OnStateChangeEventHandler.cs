/*
 * Delegate matching the basic-edit OnStateChange signature, carrying the new
 * WMENC_BASICEDIT_STATE.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IWMEncBasicEditEvents_OnStateChangeEventHandler([In] WMENC_BASICEDIT_STATE enumState);
}
