// Stand-in for the Windows Media Encoder 9 server's encoder (WMEncoderClass).
namespace WMEncoderStandIn;

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using WMEncoderLib;
using static WMEncoderLib.WMENC_ARCHIVE_OPERATION;
using static WMEncoderLib.WMENC_ARCHIVE_STATE;
using static WMEncoderLib.WMENC_ENCODER_STATE;

[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
public class Encoder : ConnectionPoints<_IWMEncoderEvents>, IWMEncoder2
{
    private readonly Dictionary<WMENC_ARCHIVE_TYPE, WMENC_ARCHIVE_STATE> archives = new();
    private Settings settings = new();
    private WMENC_ENCODER_STATE state = WMENC_ENCODER_STOPPED;

    private void Need(params WMENC_ENCODER_STATE[] allowed)
    {
        if (!allowed.Contains(state))
        {
            var error = ComHost.WrongState();
            Raise(sink => sink.OnError(error.ErrorCode));
            throw error;
        }
    }

    private void Go(WMENC_ENCODER_STATE next)
    {
        state = next;
        Raise(sink => sink.OnStateChange(next));
    }

    private void Sources(WMENC_SOURCE_STATE next) => Raise(sink =>
    {
        sink.OnSourceStateChange(next, WMENC_SOURCE_TYPE.WMENC_AUDIO, 0, "SourceGroup1");
        sink.OnSourceStateChange(next, WMENC_SOURCE_TYPE.WMENC_VIDEO, 0, "SourceGroup1");
    });

    public void Start()
    {
        Need(WMENC_ENCODER_STOPPED, WMENC_ENCODER_PAUSED);
        if (state == WMENC_ENCODER_STOPPED)
        {
            Go(WMENC_ENCODER_STARTING);
            Sources(WMENC_SOURCE_STATE.WMENC_SOURCE_START);
        }
        Go(WMENC_ENCODER_RUNNING);
    }

    public void Pause()
    {
        Need(WMENC_ENCODER_RUNNING);
        Go(WMENC_ENCODER_PAUSED);
    }

    public void Stop()
    {
        Need(WMENC_ENCODER_RUNNING, WMENC_ENCODER_PAUSED);
        Go(WMENC_ENCODER_STOPPING);
        archives.Keys.Where(type => archives[type] != WMENC_ARCHIVE_STOPPED).ToList().ForEach(type => Archive(type, WMENC_ARCHIVE_STOP));
        Sources(WMENC_SOURCE_STATE.WMENC_SOURCE_STOP);
        Go(WMENC_ENCODER_STOPPED);
    }

    public void SetLocaleID(int locale)
    {
        Need(WMENC_ENCODER_STOPPED);
        settings["LocaleID"] = locale.ToString();
    }

    /// <summary>
    /// These only check the state and do nothing else, while the encoder's methods act on the
    /// session, for example SendScript inserts a script command into the stream.
    /// </summary>
    public void PrepareToEncode(bool prepare) => Need(WMENC_ENCODER_STOPPED);
    public void Reset() => Need(WMENC_ENCODER_STOPPED);
    public void Flush() => Need(WMENC_ENCODER_RUNNING);
    public void SendScript(short index, string type, string data) => Need(WMENC_ENCODER_RUNNING);
    public void InsertCleanpoint() => Need(WMENC_ENCODER_RUNNING);
    /// <summary>
    /// Reads and writes plain key=value lines rather than the encoder's session file format.
    /// </summary>
    public void Load(string file) => settings = new(File.ReadAllText(file));
    public void Save(string file) => File.WriteAllText(file, settings.ToString());
    public void GenerateBroadcastInfo(string file) => Save(file);

    public void Archive(WMENC_ARCHIVE_TYPE type, WMENC_ARCHIVE_OPERATION operation)
    {
        if (operation != WMENC_ARCHIVE_STOP)
        {
            Need(WMENC_ENCODER_RUNNING);
        }
        var next = archives[type] = operation == WMENC_ARCHIVE_START ? WMENC_ARCHIVE_RUNNING : operation == WMENC_ARCHIVE_PAUSE ? WMENC_ARCHIVE_PAUSED : WMENC_ARCHIVE_STOPPED;
        Raise(sink => sink.OnArchiveStateChange(type, next));
    }

    public WMENC_ARCHIVE_STATE get_ArchiveState(WMENC_ARCHIVE_TYPE type) => archives.TryGetValue(type, out var archive) ? archive : WMENC_ARCHIVE_STOPPED;

    /// <summary>
    /// Reports running and then stopped at once with an empty file name, whereas the encoder
    /// indexes an archive file over time.
    /// </summary>
    public void Indexer(WMENC_INDEXER_OPERATION operation)
    {
        if (operation == WMENC_INDEXER_OPERATION.WMENC_INDEXER_START)
        {
            Raise(sink => sink.OnIndexerStateChange(WMENC_INDEXER_STATE.WMENC_INDEXER_RUNNING, ""));
        }
        Raise(sink => sink.OnIndexerStateChange(WMENC_INDEXER_STATE.WMENC_INDEXER_STOPPED, ""));
    }

    public bool get_RecordingMute(short index) => settings.TryGetValue("RecordingMute." + index, out var mute) && bool.Parse(mute);
    public void set_RecordingMute(short index, bool mute) => settings["RecordingMute." + index] = mute.ToString();

    /// <summary>
    /// Always reports silence, negative infinity in decibels and zero otherwise, instead of levels
    /// measured from the audio source.
    /// </summary>
    public void GetAudioLevel(WMENC_AUDIOLEVEL_UNITS units, short index, ref int duration, out double leftMin, out double leftAverage, out double leftMax, out double rightMin, out double rightAverage, out double rightMax)
    {
        leftMin = leftAverage = leftMax = rightMin = rightAverage = rightMax = units == WMENC_AUDIOLEVEL_UNITS.WMENC_AUDIOLEVEL_DB ? double.NegativeInfinity : 0;
    }

    public void SetWatermark(WMENC_SOURCE_TYPE type, short index, string name, string clsid, string config) => settings[$"Watermark.{type}.{index}"] = $"{name}|{clsid}|{config}";

    public string GetWatermark(WMENC_SOURCE_TYPE type, short index, out object config, out object clsid)
    {
        var watermark = settings[$"Watermark.{type}.{index}"].Split('|');
        clsid = watermark[1];
        config = watermark[2];
        return watermark[0];
    }

    public IWMEncWatermarkCollection get_WatermarkCollection(WMENC_SOURCE_TYPE type) => new WatermarkCollection();
}

public class WatermarkCollection : IWMEncWatermarkCollection
{
}
