// Stand-in for the Windows Media Encoder 9 server's profiles (WMEncProfile2Class) and profile manager.
namespace WMEncoderStandIn;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using WMEncoderLib;
using static WMEncoderLib.WMENC_SOURCE_TYPE;

[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
public class Profile : WMEncProfile2
{
    /// <summary>
    /// EnumAudioCodec, EnumVideoCodec and the FourCC lookups read this fixed table of two audio and
    /// two video codecs, unlike the encoder, which lists the codecs installed on the machine.
    /// </summary>
    private static readonly (string Name, string FourCC, int[][] Formats)[][] Codecs = { new[] { ("Stand-in PCM", "SPCM", new[] { new[] { 44100, 2, 16 }, new[] { 22050, 1, 16 } }), ("Stand-in Voice", "SVOX", new[] { new[] { 8000, 1, 8 } }) }, new[] { ("Stand-in Video", "SVID", default(int[][])), ("Stand-in Screen", "SSCR", null) } };
    private Settings settings = new();

    internal int Media => settings.Keys.Where(key => key.Contains(".")).Aggregate(0, (media, key) => media | int.Parse(key.Split('.')[1]));
    internal string Details(string name) => $"{name}: audiences {string.Join(", ", Items("Audience").Select(bitrate => bitrate + " bps"))}; languages {string.Join(", ", settings.Where(setting => setting.Key.StartsWith("Language.")).SelectMany(setting => setting.Value.Split(',')).Distinct())}";

    private List<string> Items(string key) => settings.TryGetValue(key, out var items) ? items.Split(',').ToList() : new();

    private void Set(string key, IEnumerable<string> items)
    {
        settings[key] = string.Join(",", items);
        if (settings[key] == "")
        {
            settings.Remove(key);
        }
    }

    private bool Flag(string name, short site) => settings.ContainsKey(Key(name, WMENC_VIDEO, site));
    private void Flag(string name, short site, bool on) => Set(Key(name, WMENC_VIDEO, site), new[] { on ? "True" : "" });
    private static string Key(string name, WMENC_SOURCE_TYPE type, short site) => $"{name}.{(int) type}.{site}";

    private static int Codec(WMENC_SOURCE_TYPE type, int index, out object name)
    {
        var codec = Codecs[(int) type - 1][index];
        name = codec.Name;
        return BitConverter.ToInt32(Encoding.ASCII.GetBytes(codec.FourCC), 0);
    }

    public void LoadFromMemory(string data) => settings = new(data);
    public string SaveToMemory() => settings.ToString();
    public void LoadFromFile(string file) => LoadFromMemory(File.ReadAllText(file));
    public void SaveToFile(string file) => File.WriteAllText(file, SaveToMemory());
    public void LoadFromIWMProfile(object profile) => LoadFromMemory(((IWMEncProfile2) profile).SaveToMemory());
    public object SaveToIWMProfile() => new Profile { settings = new(SaveToMemory()) };
    public void Clone(WMEncProfile2 profile) => profile.LoadFromMemory(SaveToMemory());
    public void Clear() => settings.Clear();

    public void Merge(WMEncProfile2 profile)
    {
        foreach (var setting in new Settings(profile.SaveToMemory()).Where(setting => setting.Key == "Audience" || setting.Key.StartsWith("Language.")))
        {
            Set(setting.Key, Items(setting.Key).Union(setting.Value.Split(',')));
        }
    }

    public bool Compare(WMEncProfile2 profile, out bool subset)
    {
        var other = new Settings(profile.SaveToMemory());
        subset = other.All(setting => setting.Value.Split(',').All(Items(setting.Key).Contains));
        return other.ToString() == SaveToMemory();
    }

    public void Validate()
    {
        if (!settings.ContainsKey("Audience"))
        {
            throw ComHost.WrongState();
        }
    }

    public WMENC_PROFILE_COMPATIBILITY DetectCompatibility() => settings.Keys.Any(key => key.Contains("Mode.") || key.StartsWith("EnableTimecode.")) ? WMENC_PROFILE_COMPATIBILITY.WMENC_ENCODER_V9 : WMENC_PROFILE_COMPATIBILITY.WMENC_ENCODER_V8;

    public IWMEncAudienceObj AddAudience(int bitrate)
    {
        Set("Audience", Items("Audience").Append(bitrate.ToString()));
        // The returned Audience is a new empty object with no link to this profile, unlike the
        // encoder, whose audience object configures that audience's settings.
        return new Audience();
    }

    public IWMEncAudienceObj get_Audience(int index) => Items("Audience").Select(bitrate => new Audience()).ElementAt(index);

    public void DeleteAudience(int index)
    {
        var audiences = Items("Audience");
        audiences.RemoveAt(index);
        Set("Audience", audiences);
    }

    public WMENC_PROFILE_VBR_MODE get_VBRMode(WMENC_SOURCE_TYPE type, short site) => (WMENC_PROFILE_VBR_MODE) int.Parse(Items(Key("VBRMode", type, site)).DefaultIfEmpty("1").First());
    public void set_VBRMode(WMENC_SOURCE_TYPE type, short site, WMENC_PROFILE_VBR_MODE mode) => Set(Key("VBRMode", type, site), new[] { mode == WMENC_PROFILE_VBR_MODE.WMENC_PVM_NONE ? "" : ((int) mode).ToString() });
    public int get_LanguageCount(WMENC_SOURCE_TYPE type, short site) => Items(Key("Language", type, site)).Count;
    public int get_Language(WMENC_SOURCE_TYPE type, short site, int index) => int.Parse(Items(Key("Language", type, site))[index]);
    public void AddLanguage(WMENC_SOURCE_TYPE type, short site, int lcid) => Set(Key("Language", type, site), Items(Key("Language", type, site)).Union(new[] { lcid.ToString() }));
    public void RemoveLanguage(WMENC_SOURCE_TYPE type, short site, int lcid) => Set(Key("Language", type, site), Items(Key("Language", type, site)).Except(new[] { lcid.ToString() }));
    public bool get_InterlaceMode(short site) => Flag("InterlaceMode", site);
    public void set_InterlaceMode(short site, bool on) => Flag("InterlaceMode", site, on);
    public bool get_NonSquarePixelMode(short site) => Flag("NonSquarePixelMode", site);
    public void set_NonSquarePixelMode(short site, bool on) => Flag("NonSquarePixelMode", site, on);
    public bool get_EnableTimecode(short site) => Flag("EnableTimecode", site);
    public void set_EnableTimecode(short site, bool on) => Flag("EnableTimecode", site, on);
    public int EnumAudioCodec(int index, out object name) => Codec(WMENC_AUDIO, index, out name);
    public int EnumVideoCodec(int index, out object name) => Codec(WMENC_VIDEO, index, out name);
    public int GetCodecFourCCFromIndex(WMENC_SOURCE_TYPE type, int index) => Codec(type, index, out _);
    public int get_AudioFormatCount(int codec) => Codecs[0][codec].Formats.Length;

    public int EnumAudioFormat(int codec, int index, out object name, out object samplingRate, out object channels, out object bitsPerSample)
    {
        var format = Codecs[0][codec].Formats[index];
        name = $"{format[0]} Hz, {format[1]} channels, {format[2]} bit";
        samplingRate = format[0];
        channels = format[1];
        bitsPerSample = format[2];
        return format[0] * format[1] * format[2];
    }

    public int GetCodecIndexFromFourCC(WMENC_SOURCE_TYPE type, int fourCC) => Enumerable.Range(0, Codecs[(int) type - 1].Length).First(index => Codec(type, index, out _) == fourCC);
}

public class Audience : IWMEncAudienceObj
{
}

[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
public class ProfileManager : IWMEncProfileManager
{
    private static Profile Open(string name)
    {
        var profile = new Profile();
        profile.LoadFromFile(Path.ChangeExtension(name, "prx"));
        return profile;
    }

    public string GetDetailsString(string name, int lcid) => Open(name).Details(Path.GetFileNameWithoutExtension(name));
    /// <summary>
    /// This stub writes the details string to the console, unlike the encoder's profile manager,
    /// which opens its profile editor dialog; WMEncProfileList here likewise prints matching .prx
    /// files from the working directory instead of showing a list dialog.
    /// </summary>
    public void WMEncProfileEdit(string name, WMENC_MEDIA_FILTER filter, int lcid) => Console.WriteLine(GetDetailsString(name, lcid));
    public void WMEncProfileList(WMENC_MEDIA_FILTER filter, int lcid) => Directory.GetFiles(".", "*.prx").Where(file => Open(file).Media == (int) filter).ToList().ForEach(file => WMEncProfileEdit(file, filter, lcid));
    public void WMEncProfileListEx(WMENC_MEDIA_FILTER filter, WMENC_MEDIA_FILTER newDefault, int lcid) => WMEncProfileList(filter, lcid);
}
