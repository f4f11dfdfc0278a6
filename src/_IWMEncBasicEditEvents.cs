/*
 * COM dispatch interface through which the basic-edit object reports its state changes and error
 * HRESULTs, matched to callers by the given DispIds.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;

    [Guid("AB5AF3CC-9347-4DC1-92E3-B96537B8C446"), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWMEncBasicEditEvents
    {
        [DispId(0x9e0)]
        void OnStateChange([In] WMENC_BASICEDIT_STATE enumState);
        [DispId(0x9e1)]
        void OnError([In] int hResult);
    }
}
