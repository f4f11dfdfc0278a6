/*
 * Delegate for encoder archive state changes, giving the archive type and its new state.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IWMEncoderEvents_OnArchiveStateChangeEventHandler([In] WMENC_ARCHIVE_TYPE enumArchive, [In] WMENC_ARCHIVE_STATE enumState);
}
