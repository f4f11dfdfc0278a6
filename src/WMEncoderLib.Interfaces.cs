/*
 * Declares the COM interop view of the WMEncoderLib types: the profile, profile manager, stream
 * editor, application and encoder interfaces, the interfaces named after their creatable classes,
 * and the event interfaces that bridge COM connection points to .NET events. Callers write `new
 * WMEncoder()` and the like, and the CoClass attribute makes the compiler create the named class
 * and return this interface. Strings cross the boundary as BSTR, loose object values as VARIANT,
 * and interface pointers as COM interfaces. Events flow the other way: an `_..._Event` interface
 * names a source dispinterface and an event provider, and adding a handler makes that provider
 * subscribe a sink which the object then calls by DispId.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;
    using static System.Runtime.InteropServices.UnmanagedType;

    /// <summary>
    /// The GUID is the IID the runtime asks for when it queries an object for this interface. With
    /// no InterfaceType attribute the interface is dual, so declaration order sets the vtable slots
    /// for early-bound calls while the DispIds serve late-bound ones. Reordering or inserting
    /// methods changes which slot each call reaches.
    /// </summary>
    [Guid("7C375DC0-D5E6-4CA7-98FB-5C72ADE54D90"), ComImport]
    public interface IWMEncProfile2
    {
        /// <summary>
        /// The profile arrives as a bare IUnknown, so the receiver must query it for whatever
        /// interface it needs before use.
        /// </summary>
        [DispId(0xbec)] void LoadFromIWMProfile([MarshalAs(IUnknown)] object pUnkProfile);
        [DispId(0xbed)] void LoadFromFile([MarshalAs(BStr)] string bstrFileName);
        /// <summary>
        /// LoadFromMemory takes the same BSTR text that SaveToMemory returns, so this pair
        /// round-trips a profile without touching a file.
        /// </summary>
        [DispId(0xbee)] void LoadFromMemory([MarshalAs(BStr)] string bstrData);
        [return: MarshalAs(IUnknown)] [DispId(0xbef)] object SaveToIWMProfile();
        [DispId(0xbf0)] void SaveToFile([MarshalAs(BStr)] string bstrFileName);
        [DispId(0xbf1)] [return: MarshalAs(BStr)] string SaveToMemory();
        [DispId(0xbf2)] void Clone([MarshalAs(Interface)] WMEncProfile2 pObj);
        [DispId(0xbf3)] void Clear();
        [return: MarshalAs(Interface)] [DispId(0xbf5)] IWMEncAudienceObj get_Audience(int lIndex);
        [DispId(0xbf6)] [return: MarshalAs(Interface)] IWMEncAudienceObj AddAudience(int lBitrate);
        [DispId(0xbf7)] void DeleteAudience(int lIndex);
        [DispId(0xbfa)] void Validate();
        /// <summary>
        /// A get_ and set_ member sharing one DispId form the two halves of one indexed property.
        /// Both take the same leading index arguments, and the setter adds the new value as its
        /// last argument. The interlace, pixel-mode and timecode pairs below follow the same
        /// pattern.
        /// </summary>
        [DispId(0xbfc)] WMENC_PROFILE_VBR_MODE get_VBRMode(WMENC_SOURCE_TYPE enumSrcType, short iRenderSite);
        [DispId(0xbfc)] void set_VBRMode(WMENC_SOURCE_TYPE enumSrcType, short iRenderSite, WMENC_PROFILE_VBR_MODE penumVBR);
        /// <summary>
        /// The codec name comes back as a VARIANT through the out parameter. The int result is the
        /// codec's FourCC, the value that GetCodecIndexFromFourCC accepts.
        /// </summary>
        [DispId(0xbff)] int EnumAudioCodec(int lCodecIndex, [MarshalAs(Struct)] out object pvarName);
        [DispId(0xc09)] int get_AudioFormatCount(int lCodecIndex);
        /// <summary>
        /// Each format field comes back as its own out VARIANT, so a caller unboxes the sampling
        /// rate, channel count and bits per sample separately.
        /// </summary>
        [DispId(0xc00)] int EnumAudioFormat(int lCodecIndex, int lFormatIndex, [MarshalAs(Struct)] out object pvarName, [MarshalAs(Struct)] out object pvarSamplingRate, [MarshalAs(Struct)] out object pvarNChannels, [MarshalAs(Struct)] out object pvarBitsPerSample);
        [DispId(0xc01)] int EnumVideoCodec(int lCodecIndex, [MarshalAs(Struct)] out object pvarName);
        /// <summary>
        /// These two methods map between a codec's position in the list for one source type and its
        /// FourCC, in opposite directions.
        /// </summary>
        [DispId(0xc02)] int GetCodecIndexFromFourCC(WMENC_SOURCE_TYPE enumSrcType, int lFourCC);
        [DispId(0xc03)] int GetCodecFourCCFromIndex(WMENC_SOURCE_TYPE enumSrcType, int lIndex);
        /// <summary>
        /// Languages are kept per source type and render site and are identified by LCID. The count
        /// and index getters let a caller walk them.
        /// </summary>
        [DispId(0xc0d)] int get_LanguageCount(WMENC_SOURCE_TYPE enumSrcType, short iRenderSite);
        [DispId(0xc0e)] int get_Language(WMENC_SOURCE_TYPE enumSrcType, short iRenderSite, int lLanguageIndex);
        [DispId(0xc0f)] void AddLanguage(WMENC_SOURCE_TYPE enumSrcType, short iRenderSite, int lcidLanguage);
        [DispId(0xc10)] void RemoveLanguage(WMENC_SOURCE_TYPE enumSrcType, short iRenderSite, int lcidLanguage);
        [DispId(0xc05)] WMENC_PROFILE_COMPATIBILITY DetectCompatibility();
        [DispId(0xc06)] void Merge([MarshalAs(Interface)] WMEncProfile2 pWMEncProfileObj);
        /// <summary>
        /// Returns one comparison result directly and a second, subset result through the out bool.
        /// </summary>
        [DispId(0xc07)] bool Compare([MarshalAs(Interface)] WMEncProfile2 pCompObj, out bool pfSubset);
        [DispId(0xc0b)] bool get_InterlaceMode(short iRenderSiteIndex);
        [DispId(0xc0b)] void set_InterlaceMode(short iRenderSiteIndex, bool pfInterlaceMode);
        [DispId(0xc0c)] bool get_NonSquarePixelMode(short iRenderSiteIndex);
        [DispId(0xc0c)] void set_NonSquarePixelMode(short iRenderSiteIndex, bool pfNonSquarePixelMode);
        [DispId(0xc11)] bool get_EnableTimecode(short iRenderSiteIndex);
        [DispId(0xc11)] void set_EnableTimecode(short iRenderSiteIndex, bool pfTimecode);
    }

    [Guid("F1103546-BAC5-42D4-A525-176FF7835DFD"), ComImport]
    public interface IWMEncProfileManager
    {
        /// <summary>
        /// Of these four methods, only GetDetailsString returns data to the caller.
        /// </summary>
        [DispId(1)] void WMEncProfileList(WMENC_MEDIA_FILTER filter, int lcid);
        [DispId(2)] void WMEncProfileListEx(WMENC_MEDIA_FILTER filter, WMENC_MEDIA_FILTER newDefault, int lcid);
        [DispId(3)] void WMEncProfileEdit([MarshalAs(BStr)] string bstrProfileName, WMENC_MEDIA_FILTER lfilter, int lcid);
        [DispId(4)] [return: MarshalAs(BStr)] string GetDetailsString([MarshalAs(BStr)] string bstrProfileName, int lcid);
    }

    [Guid("DF78FF6A-FAE8-4185-A4CE-724090AC64CF"), ComImport]
    public interface IWMEncStreamEdit
    {
        /// <summary>
        /// An input stream is named by file, source type, input audience, render site and language,
        /// and is placed at an output audience and render site. GetStream looks it up again by that
        /// output position plus the language.
        /// </summary>
        [DispId(0xa79)] void AddStream([MarshalAs(BStr)] string bstrInputFile, WMENC_SOURCE_TYPE enumSrcType, int lInputAudienceIndex, short iInputRenderSite, int lInputLangId, int lOutputAudienceIndex, short iOutputRenderSite);
        [DispId(0xa7a)] void RemoveAllStreams();
        [DispId(0xa7b)] void Validate();
        [DispId(0xa7c)] void Start();
        [DispId(0xa7d)] void Stop();
        /// <summary>
        /// The input render site is the short result, while the input file and input audience come
        /// back as VARIANTs.
        /// </summary>
        [DispId(0xa80)] short GetStream(WMENC_SOURCE_TYPE enumSrcType, int lOutputAudienceIndex, short iOutputRenderSite, int lcidLang, [MarshalAs(Struct)] out object pvarInputFile, [MarshalAs(Struct)] out object pvarInputAudienceIndex);
    }

    [Guid("71EE8160-E0CA-44EC-99E9-F65592F143DB"), ComImport]
    public interface IWMEncoderApp
    {
        /// <summary>
        /// Only a getter is declared for the display height, indexed by a short.
        /// </summary>
        [DispId(0x51c)] int get_DisplayHeight(short iIndex);
        /// <summary>
        /// Property values travel as VARIANTs keyed by a property class and a name. SaveProperties
        /// persists one whole class at a time.
        /// </summary>
        [DispId(0x51d)] [return: MarshalAs(Struct)] object GetProperty(WMENCAPP_PROP_CLASS enumClass, [MarshalAs(BStr)] string bstrProperty);
        [DispId(0x51e)] void SetProperty(WMENCAPP_PROP_CLASS enumClass, [MarshalAs(BStr)] string bstrProperty, [MarshalAs(Struct)] object Value);
        [DispId(0x51f)] void SaveProperties(WMENCAPP_PROP_CLASS enumClass);
    }

    [Guid("F607FA69-3182-4EC7-A496-CBA3606A7390"), ComImport]
    public interface IWMEncoder2
    {
        [DispId(0x468)] void SetLocaleID(int lLocaleID);
        [DispId(0x44d)] void Load([MarshalAs(BStr)] string bstrFileName);
        [DispId(0x44e)] void Save([MarshalAs(BStr)] string bstrFileName);
        [DispId(0x44f)] void Start();
        [DispId(0x450)] void Stop();
        [DispId(0x461)] void Pause();
        [DispId(0x463)] void PrepareToEncode(bool bPrepare);
        [DispId(0x465)] void Reset();
        /// <summary>
        /// Archive takes both the kind of archive and the operation, and get_ArchiveState reads the
        /// state back for one kind.
        /// </summary>
        [DispId(0x451)] void Archive(WMENC_ARCHIVE_TYPE enumArchiveType, WMENC_ARCHIVE_OPERATION enumArchiveOp);
        [DispId(0x452)] void SendScript(short iIndex, [MarshalAs(BStr)] string bstrType, [MarshalAs(BStr)] string bstrData);
        [DispId(0x455)] bool get_RecordingMute(short iIndex);
        [DispId(0x455)] void set_RecordingMute(short iIndex, bool pbRecordMute);
        /// <summary>
        /// plDuration is marked [In, Out], so the caller supplies a value and may get a changed one
        /// back. The six levels come back as plain out doubles.
        /// </summary>
        [DispId(0x46e)] void GetAudioLevel(WMENC_AUDIOLEVEL_UNITS units, short iIndex, [In, Out] ref int plDuration, out double pdLMin, out double pdLAvg, out double pdLMax, out double pdRMin, out double pdRAvg, out double pdRMax);
        [DispId(0x460)] WMENC_ARCHIVE_STATE get_ArchiveState(WMENC_ARCHIVE_TYPE enumType);
        [DispId(0x46c)] void GenerateBroadcastInfo([MarshalAs(BStr)] string bstrFileName);
        [DispId(0x470)] void Indexer(WMENC_INDEXER_OPERATION enumIndexerOp);
        [DispId(0x474)] void InsertCleanpoint();
        [return: MarshalAs(Interface)] [DispId(0x475)] IWMEncWatermarkCollection get_WatermarkCollection(WMENC_SOURCE_TYPE enumSourceType);
        /// <summary>
        /// The watermark name is the BSTR result, and the config file and CLSID come back as out
        /// VARIANTs. SetWatermark takes the CLSID before the config file, so the argument order
        /// differs between the two methods.
        /// </summary>
        [return: MarshalAs(BStr)] [DispId(0x476)] string GetWatermark(WMENC_SOURCE_TYPE enumSourceType, short iIndex, [MarshalAs(Struct)] out object pvarConfigFile, [MarshalAs(Struct)] out object pvarCLSID);
        [DispId(0x477)] void SetWatermark(WMENC_SOURCE_TYPE enumSourceType, short iIndex, [MarshalAs(BStr)] string bstrWaterMarkName, [MarshalAs(BStr)] string bstrCLSID, [MarshalAs(BStr)] string bstrConfigFile);
        [DispId(0x479)] void Flush();
    }

    /// <summary>
    /// This interface has the same GUID as IWMEncProfile2 and adds no members. Its CoClass
    /// attribute lets C# code write `new WMEncProfile2()`, which the compiler turns into creating
    /// WMEncProfile2Class and casting it to this interface. The four declarations below follow the
    /// same pattern.
    /// </summary>
    [Guid("7C375DC0-D5E6-4CA7-98FB-5C72ADE54D90"), CoClass(typeof(WMEncProfile2Class)), ComImport]
    public interface WMEncProfile2 : IWMEncProfile2 { }

    [Guid("F1103546-BAC5-42D4-A525-176FF7835DFD"), CoClass(typeof(WMEncProfileManagerClass)), ComImport]
    public interface WMEncProfileManager : IWMEncProfileManager { }

    /// <summary>
    /// Deriving from the event interface as well lets one reference both call the editor and expose
    /// its events.
    /// </summary>
    [Guid("DF78FF6A-FAE8-4185-A4CE-724090AC64CF"), CoClass(typeof(WMEncStreamEditClass)), ComImport]
    public interface WMEncStreamEdit : IWMEncStreamEdit, _IWMEncBasicEditEvents_Event { }

    [Guid("71EE8160-E0CA-44EC-99E9-F65592F143DB"), CoClass(typeof(WMEncoderAppClass)), ComImport]
    public interface WMEncoderApp : IWMEncoderApp, _IWMEncoderAppEvents_Event { }

    [Guid("F607FA69-3182-4EC7-A496-CBA3606A7390"), CoClass(typeof(WMEncoderClass)), ComImport]
    public interface WMEncoder : IWMEncoder2, _IWMEncoderEvents_Event { }

    /// <summary>
    /// This interface declares no members, so a reference of this type can only be held, passed on,
    /// or queried for another interface.
    /// </summary>
    [Guid("6C97299E-9D1F-4E1D-BD60-D1D1BE160B70"), ComImport]
    public interface IWMEncAudienceObj { }

    [Guid("40C41438-34DE-46E4-849F-C06C9353B187"), ComImport]
    public interface IWMEncWatermarkCollection { }

    /// <summary>
    /// A pure dispinterface: the object calls the subscriber through IDispatch::Invoke by DispId,
    /// so the DispIds must match the source, not the declaration order. They may overlap with
    /// IWMEncoder2's DispIds because DispIds are scoped to one interface.
    /// </summary>
    [Guid("0474B0D2-C59E-406A-9C26-717B531E0AC8"), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWMEncoderEvents
    {
        [DispId(0x44c)] void OnStateChange(WMENC_ENCODER_STATE enumState);
        [DispId(0x44d)] void OnError(int hResult);
        [DispId(0x44e)] void OnArchiveStateChange(WMENC_ARCHIVE_TYPE enumArchive, WMENC_ARCHIVE_STATE enumState);
        [DispId(0x44f)] void OnConfigChange(int hResult, [MarshalAs(BStr)] string bstr);
        [DispId(0x450)] void OnClientConnect(WMENC_BROADCAST_PROTOCOL protocol, [MarshalAs(BStr)] string bstr);
        [DispId(0x451)] void OnClientDisconnect(WMENC_BROADCAST_PROTOCOL protocol, [MarshalAs(BStr)] string bstr);
        [DispId(0x452)] void OnSourceStateChange(WMENC_SOURCE_STATE enumState, WMENC_SOURCE_TYPE enumType, short iIndex, [MarshalAs(BStr)] string bstrSourceGroup);
        [DispId(0x453)] void OnDeviceControlStateChange(WMENC_DEVICECONTROL_STATE enumState, [MarshalAs(BStr)] string bstrName, [MarshalAs(BStr)] string bstrScheme);
        [DispId(0x454)] void OnIndexerStateChange(WMENC_INDEXER_STATE enumIndexerState, [MarshalAs(BStr)] string bstrFile);
        /// <summary>
        /// These VARIANTs are passed by ref so a handler can write a user, password and flags back
        /// to the caller.
        /// </summary>
        [DispId(0x455)] void OnAcquireCredentials([MarshalAs(BStr)] string bstrRealm, [MarshalAs(BStr)] string bstrSite, [MarshalAs(Struct)] ref object pvarUser, [MarshalAs(Struct)] ref object pvarPassword, [MarshalAs(Struct)] ref object plFlags);
        [DispId(0x456)] void OnClientDNSNameResolved([MarshalAs(BStr)] string bstrIPAddress, [MarshalAs(BStr)] string bstrDNSName);
    }

    [Guid("AA73807F-9137-4BED-84AB-6966135F6FC3"), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWMEncoderAppEvents { }

    /// <summary>
    /// This interface declares no events and has no ComEventInterface, so WMEncoderApp exposes no
    /// event to subscribe to.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IWMEncoderAppEvents_Event { }

    /// <summary>
    /// ComEventInterface pairs this .NET view with its source interface and with the provider type
    /// that adds and removes handlers by connecting to the object's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IWMEncBasicEditEvents), typeof(_IWMEncBasicEditEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IWMEncBasicEditEvents_Event
    {
        event _IWMEncBasicEditEvents_OnStateChangeEventHandler OnStateChange;
        event _IWMEncBasicEditEvents_OnErrorEventHandler OnError;
    }

    /// <summary>
    /// Each event matches the _IWMEncoderEvents method of the same name. Removing a handler
    /// detaches it, so later notifications skip it, as the tests check for OnError.
    /// </summary>
    [ComEventInterface(typeof(_IWMEncoderEvents), typeof(_IWMEncoderEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IWMEncoderEvents_Event
    {
        event _IWMEncoderEvents_OnStateChangeEventHandler OnStateChange;
        event _IWMEncoderEvents_OnErrorEventHandler OnError;
        event _IWMEncoderEvents_OnArchiveStateChangeEventHandler OnArchiveStateChange;
        event _IWMEncoderEvents_OnConfigChangeEventHandler OnConfigChange;
        event _IWMEncoderEvents_OnClientConnectEventHandler OnClientConnect;
        event _IWMEncoderEvents_OnClientDisconnectEventHandler OnClientDisconnect;
        event _IWMEncoderEvents_OnSourceStateChangeEventHandler OnSourceStateChange;
        event _IWMEncoderEvents_OnDeviceControlStateChangeEventHandler OnDeviceControlStateChange;
        event _IWMEncoderEvents_OnIndexerStateChangeEventHandler OnIndexerStateChange;
        event _IWMEncoderEvents_OnAcquireCredentialsEventHandler OnAcquireCredentials;
        event _IWMEncoderEvents_OnClientDNSNameResolvedEventHandler OnClientDNSNameResolved;
    }
}
