/*
 * Declares managed wrapper classes for five COM coclasses so that managed code can create the
 * native objects with new and call them directly. Each class is marked ComImport and carries a
 * CLSID Guid. Constructing one makes the runtime create the COM object for that CLSID, and the
 * runtime supplies every extern member, forwarding each call through the implemented interface.
 * Strings cross as BSTRs, object parameters marked Struct cross as VARIANTs, and event members
 * attach to the connection points named by ComSourceInterfaces. No fields are declared, so all
 * state lives in the native objects.
 */
namespace WMEncoderLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    #pragma warning disable 1591

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so members are
    /// reached through IWMEncProfile2 and WMEncProfile2. FCanCreate marks the coclass as creatable,
    /// which is what allows new WMEncProfile2Class() to instantiate the native object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("A5AC04E7-3E13-48CE-A43F-9FBA59DB1544"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class WMEncProfile2Class : IWMEncProfile2, WMEncProfile2
    {
        /// <summary>
        /// The argument is marshaled as a raw IUnknown pointer, so the managed signature accepts
        /// any object and places no type restriction on it.
        /// </summary>
        [DispId(0xbec), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadFromIWMProfile([In, MarshalAs(UnmanagedType.IUnknown)] object pUnkProfile);
        /// <summary>
        /// The file name crosses as a BSTR. The call returns void, so a failing HRESULT from the
        /// native method reaches managed code as an exception rather than as a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbed)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Moves its data as a single BSTR, the same marshaling that SaveToMemory uses for its
        /// return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbee)]
        public virtual extern void LoadFromMemory([In, MarshalAs(UnmanagedType.BStr)] string bstrData);
        /// <summary>
        /// The result comes back as a plain IUnknown-based object. Casting it to a specific
        /// interface makes the runtime call QueryInterface, which throws InvalidCastException if
        /// the object lacks that interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbef)]
        public virtual extern object SaveToIWMProfile();
        /// <summary>
        /// Uses the same BSTR file-name marshaling as LoadFromFile.
        /// </summary>
        [DispId(0xbf0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The marshaler converts the returned BSTR into a managed string and frees the native
        /// BSTR, so the caller owns nothing unmanaged.
        /// </summary>
        [DispId(0xbf1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveToMemory();
        /// <summary>
        /// Passing another WMEncProfile2Class hands its underlying COM interface pointer to the
        /// native call; the managed argument itself is not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbf2)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface), In] WMEncProfile2 pObj);
        [DispId(0xbf3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        /// <summary>
        /// C# has no indexed properties, so the type library's indexed Audience property appears as
        /// this get_ method taking lIndex. The interface pointer returned is wrapped in a runtime
        /// callable wrapper for IWMEncAudienceObj.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbf5)]
        public virtual extern IWMEncAudienceObj get_Audience([In] int lIndex);
        /// <summary>
        /// Returns an IWMEncAudienceObj wrapper, marshaled the same way as get_Audience.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbf6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IWMEncAudienceObj AddAudience([In] int lBitrate);
        /// <summary>
        /// Takes an int index of the same type that get_Audience accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbf7)]
        public virtual extern void DeleteAudience([In] int lIndex);
        /// <summary>
        /// Returns nothing, so success or an exception raised from a failing HRESULT is the only
        /// outcome managed code sees.
        /// </summary>
        [DispId(0xbfa), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Validate();
        /// <summary>
        /// get_VBRMode and set_VBRMode share DispId 0xbfc because they are the get and put
        /// accessors of one indexed property keyed by source type and render site. To address the
        /// same entry, a setter must pass the same two keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbfc)]
        public virtual extern WMENC_PROFILE_VBR_MODE get_VBRMode([In] WMENC_SOURCE_TYPE enumSrcType, [In] short iRenderSite);
        /// <summary>
        /// The assigned value comes last, after the two index arguments, in the order that COM
        /// property-put accessors use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbfc)]
        public virtual extern void set_VBRMode([In] WMENC_SOURCE_TYPE enumSrcType, [In] short iRenderSite, [In] WMENC_PROFILE_VBR_MODE penumVBR);
        /// <summary>
        /// Returns an int and passes the name back through an out VARIANT. The caller receives it
        /// as object and must cast it to whatever type the VARIANT held.
        /// </summary>
        [DispId(0xbff), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int EnumAudioCodec([In] int lCodecIndex, [MarshalAs(UnmanagedType.Struct)] out object pvarName);
        /// <summary>
        /// A read-only indexed property keyed by codec index; no set_ method shares DispId 0xc09.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc09)]
        public virtual extern int get_AudioFormatCount([In] int lCodecIndex);
        /// <summary>
        /// Four separate out VARIANTs come back as objects, so each one needs its own cast or
        /// unboxing.
        /// </summary>
        [DispId(0xc00), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int EnumAudioFormat([In] int lCodecIndex, [In] int lFormatIndex, [MarshalAs(UnmanagedType.Struct)] out object pvarName, [MarshalAs(UnmanagedType.Struct)] out object pvarSamplingRate, [MarshalAs(UnmanagedType.Struct)] out object pvarNChannels, [MarshalAs(UnmanagedType.Struct)] out object pvarBitsPerSample);
        /// <summary>
        /// Follows the same out-VARIANT pattern as EnumAudioCodec.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc01)]
        public virtual extern int EnumVideoCodec([In] int lCodecIndex, [MarshalAs(UnmanagedType.Struct)] out object pvarName);
        /// <summary>
        /// The FourCC crosses as a plain 32-bit int, and the lookup is scoped by WMENC_SOURCE_TYPE.
        /// </summary>
        [DispId(0xc02), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetCodecIndexFromFourCC([In] WMENC_SOURCE_TYPE enumSrcType, [In] int lFourCC);
        /// <summary>
        /// Takes the arguments in the reverse direction of GetCodecIndexFromFourCC, with the same
        /// source-type scoping and an int result.
        /// </summary>
        [DispId(0xc03), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetCodecFourCCFromIndex([In] WMENC_SOURCE_TYPE enumSrcType, [In] int lIndex);
        /// <summary>
        /// A read-only indexed property keyed by source type and render site.
        /// </summary>
        [DispId(0xc0d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_LanguageCount([In] WMENC_SOURCE_TYPE enumSrcType, [In] short iRenderSite);
        /// <summary>
        /// Takes the same two keys as get_LanguageCount plus an int lLanguageIndex.
        /// </summary>
        [DispId(0xc0e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_Language([In] WMENC_SOURCE_TYPE enumSrcType, [In] short iRenderSite, [In] int lLanguageIndex);
        /// <summary>
        /// Takes the same source-type and render-site keys, plus an int named lcidLanguage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc0f)]
        public virtual extern void AddLanguage([In] WMENC_SOURCE_TYPE enumSrcType, [In] short iRenderSite, [In] int lcidLanguage);
        /// <summary>
        /// Uses the same parameter shape as AddLanguage.
        /// </summary>
        [DispId(0xc10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveLanguage([In] WMENC_SOURCE_TYPE enumSrcType, [In] short iRenderSite, [In] int lcidLanguage);
        /// <summary>
        /// Returns a WMENC_PROFILE_COMPATIBILITY value directly rather than through an out
        /// parameter.
        /// </summary>
        [DispId(0xc05), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern WMENC_PROFILE_COMPATIBILITY DetectCompatibility();
        /// <summary>
        /// The other profile is passed as an interface pointer to its native object.
        /// </summary>
        [DispId(0xc06), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Merge([In, MarshalAs(UnmanagedType.Interface)] WMEncProfile2 pWMEncProfileObj);
        /// <summary>
        /// Produces two results: the bool return value and the out pfSubset. Neither carries a
        /// MarshalAs attribute, so the COM interop default for bool applies to both.
        /// </summary>
        [DispId(0xc07), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Compare([In, MarshalAs(UnmanagedType.Interface)] WMEncProfile2 pCompObj, out bool pfSubset);
        /// <summary>
        /// Each of the three get/set pairs that follow shares one DispId, because each pair forms a
        /// single property indexed by a short render-site index.
        /// </summary>
        [DispId(0xc0b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool get_InterlaceMode([In] short iRenderSiteIndex);
        /// <summary>
        /// The setter's bool value follows the index, in property-put order.
        /// </summary>
        [DispId(0xc0b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_InterlaceMode([In] short iRenderSiteIndex, [In] bool pfInterlaceMode);
        /// <summary>
        /// Forms a pair with set_NonSquarePixelMode under DispId 0xc0c.
        /// </summary>
        [DispId(0xc0c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool get_NonSquarePixelMode([In] short iRenderSiteIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc0c)]
        public virtual extern void set_NonSquarePixelMode([In] short iRenderSiteIndex, [In] bool pfNonSquarePixelMode);
        /// <summary>
        /// Forms a pair with set_EnableTimecode under DispId 0xc11.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc11)]
        public virtual extern bool get_EnableTimecode([In] short iRenderSiteIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc11)]
        public virtual extern void set_EnableTimecode([In] short iRenderSiteIndex, [In] bool pfTimecode);
    }

    /// <summary>
    /// A creatable coclass wrapper exposed through IWMEncProfileManager and WMEncProfileManager.
    /// Its four members use DispIds 1 through 4.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A8D3AD02-7508-4004-B2E9-AD33F087F43C"), ComImport]
    public class WMEncProfileManagerClass : IWMEncProfileManager, WMEncProfileManager
    {
        /// <summary>
        /// Takes a media filter enum and an int lcid, and returns nothing.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WMEncProfileList([In] WMENC_MEDIA_FILTER filter, [In] int lcid);
        /// <summary>
        /// Takes two WMENC_MEDIA_FILTER arguments, filter and newDefault, followed by the lcid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void WMEncProfileListEx([In] WMENC_MEDIA_FILTER filter, [In] WMENC_MEDIA_FILTER newDefault, [In] int lcid);
        /// <summary>
        /// The profile name crosses as a BSTR, along with a filter and an lcid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void WMEncProfileEdit([In, MarshalAs(UnmanagedType.BStr)] string bstrProfileName, [In] WMENC_MEDIA_FILTER lfilter, [In] int lcid);
        /// <summary>
        /// Both the profile name argument and the returned details are marshaled as BSTRs; the
        /// marshaler frees the returned BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDetailsString([In, MarshalAs(UnmanagedType.BStr)] string bstrProfileName, [In] int lcid);
    }

    /// <summary>
    /// ComSourceInterfaces names _IWMEncBasicEditEvents as the event source. Implementing
    /// _IWMEncBasicEditEvents_Event gives the class the OnError and OnStateChange events that the
    /// runtime connects to the native object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("216D96AA-9109-472E-8CDD-821C952C4D6E"), ComSourceInterfaces(typeof(_IWMEncBasicEditEvents)), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class WMEncStreamEditClass : IWMEncStreamEdit, WMEncStreamEdit, _IWMEncBasicEditEvents_Event
    {
        /// <summary>
        /// Takes seven arguments: an input file name, a source type, an input audience index, an
        /// input render site, a language id, an output audience index and an output render site.
        /// The render sites are shorts and the indexes are ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa79)]
        public virtual extern void AddStream([In, MarshalAs(UnmanagedType.BStr)] string bstrInputFile, [In] WMENC_SOURCE_TYPE enumSrcType, [In] int lInputAudienceIndex, [In] short iInputRenderSite, [In] int lInputLangId, [In] int lOutputAudienceIndex, [In] short iOutputRenderSite);
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(0xa7a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveAllStreams();
        [DispId(0xa7b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Validate();
        /// <summary>
        /// Returns void, so any failure surfaces only as an exception from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa7c)]
        public virtual extern void Start();
        [DispId(0xa7d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        /// <summary>
        /// Returns a short and hands back two out VARIANTs as objects; the caller must cast each
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa80)]
        public virtual extern short GetStream([In] WMENC_SOURCE_TYPE enumSrcType, [In] int lOutputAudienceIndex, [In] short iOutputRenderSite, [In] int lcidLang, [MarshalAs(UnmanagedType.Struct)] out object pvarInputFile, [MarshalAs(UnmanagedType.Struct)] out object pvarInputAudienceIndex);
        /// <summary>
        /// The runtime supplies the add and remove accessors. Adding a handler makes the runtime
        /// create a sink and advise the native connection point, and removing the handlers detaches
        /// it.
        /// </summary>
        public virtual extern event _IWMEncBasicEditEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// Attaches through the same event-source mechanism as OnError.
        /// </summary>
        public virtual extern event _IWMEncBasicEditEvents_OnStateChangeEventHandler OnStateChange;
    }

    /// <summary>
    /// A creatable wrapper whose events come from _IWMEncoderAppEvents through the
    /// _IWMEncoderAppEvents_Event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("632B606B-BBC6-11D2-A329-006097C4E476"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces(typeof(_IWMEncoderAppEvents)), ComImport]
    public class WMEncoderAppClass : IWMEncoderApp, WMEncoderApp, _IWMEncoderAppEvents_Event
    {
        /// <summary>
        /// A read-only indexed property keyed by a short index.
        /// </summary>
        [DispId(0x51c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_DisplayHeight([In] short iIndex);
        /// <summary>
        /// The result is a VARIANT returned as object, so the caller must cast it to the type the
        /// VARIANT held.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x51d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetProperty([In] WMENCAPP_PROP_CLASS enumClass, [In, MarshalAs(UnmanagedType.BStr)] string bstrProperty);
        /// <summary>
        /// Value is marshaled as a VARIANT whose type the runtime picks from the managed value. For
        /// example, a boxed int becomes VT_I4 and a string becomes VT_BSTR.
        /// </summary>
        [DispId(0x51e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetProperty([In] WMENCAPP_PROP_CLASS enumClass, [In, MarshalAs(UnmanagedType.BStr)] string bstrProperty, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        /// <summary>
        /// Takes only the property class enum and returns nothing.
        /// </summary>
        [DispId(0x51f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveProperties([In] WMENCAPP_PROP_CLASS enumClass);
    }

    /// <summary>
    /// A creatable wrapper exposed through IWMEncoder2 and WMEncoder. It declares eleven events
    /// sourced from _IWMEncoderEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_IWMEncoderEvents)), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, Guid("632B606A-BBC6-11D2-A329-006097C4E476")]
    public class WMEncoderClass : IWMEncoder2, WMEncoder, _IWMEncoderEvents_Event
    {
        /// <summary>
        /// The locale id crosses as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x468)]
        public virtual extern void SetLocaleID([In] int lLocaleID);
        /// <summary>
        /// Uses the same BSTR file-name marshaling as Save.
        /// </summary>
        [DispId(0x44d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x44e)]
        public virtual extern void Save([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Takes no arguments; failures arrive as exceptions.
        /// </summary>
        [DispId(0x44f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Start();
        [DispId(0x450), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x461)]
        public virtual extern void Pause();
        /// <summary>
        /// bPrepare has no [In] or MarshalAs attribute, so default bool marshaling applies.
        /// </summary>
        [DispId(0x463), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PrepareToEncode(bool bPrepare);
        [DispId(0x465), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// Both arguments are enums passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x451)]
        public virtual extern void Archive([In] WMENC_ARCHIVE_TYPE enumArchiveType, [In] WMENC_ARCHIVE_OPERATION enumArchiveOp);
        /// <summary>
        /// Takes a short index followed by two BSTR strings, bstrType and bstrData.
        /// </summary>
        [DispId(0x452), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SendScript([In] short iIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrType, [In, MarshalAs(UnmanagedType.BStr)] string bstrData);
        /// <summary>
        /// get_RecordingMute and set_RecordingMute share DispId 0x455 and are keyed by a short
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x455)]
        public virtual extern bool get_RecordingMute([In] short iIndex);
        [DispId(0x455), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_RecordingMute([In] short iIndex, [In] bool pbRecordMute);
        /// <summary>
        /// plDuration is passed by ref, so the caller's value is sent in and replaced by whatever
        /// the native side writes back. The six doubles are out-only and receive values on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x46e)]
        public virtual extern void GetAudioLevel([In] WMENC_AUDIOLEVEL_UNITS units, [In] short iIndex, [In, Out] ref int plDuration, out double pdLMin, out double pdLAvg, out double pdLMax, out double pdRMin, out double pdRAvg, out double pdRMax);
        /// <summary>
        /// A read-only indexed property keyed by archive type.
        /// </summary>
        [DispId(0x460), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern WMENC_ARCHIVE_STATE get_ArchiveState([In] WMENC_ARCHIVE_TYPE enumType);
        /// <summary>
        /// The file name crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x46c)]
        public virtual extern void GenerateBroadcastInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Takes a single WMENC_INDEXER_OPERATION enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x470)]
        public virtual extern void Indexer([In] WMENC_INDEXER_OPERATION enumIndexerOp);
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(0x474), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertCleanpoint();
        /// <summary>
        /// Indexed by source type. The returned interface pointer is wrapped as
        /// IWMEncWatermarkCollection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x475), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IWMEncWatermarkCollection get_WatermarkCollection([In] WMENC_SOURCE_TYPE enumSourceType);
        /// <summary>
        /// Returns the result as a BSTR converted to a string, and hands back two out VARIANTs as
        /// objects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x476)]
        public virtual extern string GetWatermark([In] WMENC_SOURCE_TYPE enumSourceType, [In] short iIndex, [MarshalAs(UnmanagedType.Struct)] out object pvarConfigFile, [MarshalAs(UnmanagedType.Struct)] out object pvarCLSID);
        /// <summary>
        /// All three strings, including bstrCLSID, cross as BSTRs; the CLSID is passed as text
        /// rather than as a Guid.
        /// </summary>
        [DispId(0x477), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetWatermark([In] WMENC_SOURCE_TYPE enumSourceType, [In] short iIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrWaterMarkName, [In, MarshalAs(UnmanagedType.BStr)] string bstrCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrConfigFile);
        /// <summary>
        /// Takes no arguments; failures arrive as exceptions.
        /// </summary>
        [DispId(0x479), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Flush();
        /// <summary>
        /// Each event that follows gets runtime-supplied accessors that attach handlers through the
        /// _IWMEncoderEvents connection point.
        /// </summary>
        public virtual extern event _IWMEncoderEvents_OnClientDNSNameResolvedEventHandler OnClientDNSNameResolved;
        public virtual extern event _IWMEncoderEvents_OnAcquireCredentialsEventHandler OnAcquireCredentials;
        public virtual extern event _IWMEncoderEvents_OnIndexerStateChangeEventHandler OnIndexerStateChange;
        public virtual extern event _IWMEncoderEvents_OnDeviceControlStateChangeEventHandler OnDeviceControlStateChange;
        public virtual extern event _IWMEncoderEvents_OnSourceStateChangeEventHandler OnSourceStateChange;
        public virtual extern event _IWMEncoderEvents_OnClientDisconnectEventHandler OnClientDisconnect;
        public virtual extern event _IWMEncoderEvents_OnClientConnectEventHandler OnClientConnect;
        public virtual extern event _IWMEncoderEvents_OnConfigChangeEventHandler OnConfigChange;
        public virtual extern event _IWMEncoderEvents_OnArchiveStateChangeEventHandler OnArchiveStateChange;
        public virtual extern event _IWMEncoderEvents_OnErrorEventHandler OnError;
        public virtual extern event _IWMEncoderEvents_OnStateChangeEventHandler OnStateChange;
    }
}
