/*
 * xUnit tests drive the encoder, profile, profile manager, stream editor and application through
 * their COM interfaces, creating each with `new` on its CoClass interface after the static
 * constructor has called ComHost.Register once. Each test runs on a fresh instance with its own
 * encoder and profile. The constructor subscribes handlers that append a state, error code or
 * source type to `seen`, and `Seen` strips the `WMENC_` prefix so assertions compare one
 * space-separated trace of events in order. Several tests write files such as encoder.cfg,
 * audio.prx and input.wmv into the working directory.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using WMEncoderLib;
using WMEncoderStandIn;
using Xunit;
using static WMEncoderLib.WMENC_SOURCE_TYPE;

public class Tests
{
    private readonly WMEncoder encoder = new WMEncoder();
    private readonly WMEncProfile2 profile = new WMEncProfile2();
    private string seen = "";

    static Tests() => ComHost.Register();

    public Tests()
    {
        // The archive handler records only the state and the source handler records only the
        // source type, which is why AUDIO and VIDEO appear as bare words in the traces.
        var events = ComHost.Events<_IWMEncoderEvents_Event>(encoder);
        events.OnStateChange += state => seen += state + " ";
        events.OnError += error => seen += error + " ";
        events.OnArchiveStateChange += (type, state) => seen += state + " ";
        events.OnSourceStateChange += (state, type, index, group) => seen += type + " ";
        events.OnIndexerStateChange += (state, file) => seen += state + " ";
    }

    /// <summary>
    /// For example, "WMENC_ENCODER_STARTING WMENC_AUDIO " becomes "ENCODER_STARTING AUDIO", with
    /// the trailing space trimmed.
    /// </summary>
    private string Seen => seen.Replace("WMENC_", "").Trim();

    [Fact]
    public void SessionRaisesStatesAndSourcesAndStopsTheArchive()
    {
        encoder.Start();
        encoder.Archive(WMENC_ARCHIVE_TYPE.WMENC_ARCHIVE_LOCAL, WMENC_ARCHIVE_OPERATION.WMENC_ARCHIVE_START);
        encoder.Pause();
        encoder.Stop();
        // The source types appear once after starting and once while stopping, and stopping the
        // encoder also stops the running local archive, shown as ARCHIVE_STOPPED before
        // ENCODER_STOPPED.
        Assert.Equal("ENCODER_STARTING AUDIO VIDEO ENCODER_RUNNING ARCHIVE_RUNNING ENCODER_PAUSED ENCODER_STOPPING ARCHIVE_STOPPED AUDIO VIDEO ENCODER_STOPPED", Seen);
        Assert.Equal(WMENC_ARCHIVE_STATE.WMENC_ARCHIVE_STOPPED, encoder.get_ArchiveState(WMENC_ARCHIVE_TYPE.WMENC_ARCHIVE_LOCAL));
    }

    [Fact]
    public void MarksNeedARunningEncoderAndIndexerReportsItsStatesToHandlersNotRemoved()
    {
        var events = ComHost.Events<_IWMEncoderEvents_Event>(encoder);
        // This handler is added and then removed, so "removed" must never appear in the trace even
        // though OnError fires below.
        _IWMEncoderEvents_OnErrorEventHandler handler = error => seen += "removed";
        events.OnError += handler;
        events.OnError -= handler;
        var error = Assert.Throws<COMException>(() => encoder.InsertCleanpoint());
        encoder.Indexer(WMENC_INDEXER_OPERATION.WMENC_INDEXER_START);
        // The error code comes first because the failing InsertCleanpoint raises OnError with the
        // same code that the thrown COMException carries.
        Assert.Equal(error.ErrorCode + " INDEXER_RUNNING INDEXER_STOPPED", Seen);
    }

    [Fact]
    public void MutesAndWatermarksAreSavedAndLoadedAndAudioIsSilent()
    {
        encoder.set_RecordingMute(1, true);
        encoder.SetWatermark(WMENC_VIDEO, 0, "logo", "{0}", "logo.cfg");
        encoder.Save("encoder.cfg");
        var loaded = new WMEncoder();
        loaded.Load("encoder.cfg");
        var duration = 0;
        loaded.GetAudioLevel(WMENC_AUDIOLEVEL_UNITS.WMENC_AUDIOLEVEL_DB, 0, ref duration, out var level, out _, out _, out _, out _, out _);
        // Only site 1 was muted, so site 0 reads false. The silent loaded encoder reports negative
        // infinity decibels for the first level.
        Assert.Equal(new object[] { false, true, "logo", "logo.cfg", double.NegativeInfinity, true }, new object[] { loaded.get_RecordingMute(0), loaded.get_RecordingMute(1), loaded.GetWatermark(WMENC_VIDEO, 0, out var config, out _), config, level, loaded.get_WatermarkCollection(WMENC_VIDEO) != null });
        Assert.Throws<FileNotFoundException>(() => loaded.Load("missing.cfg"));
    }

    [Fact]
    public void ProfileIsStoredComparedAndMerged()
    {
        profile.AddAudience(100000);
        var copy = new WMEncProfile2();
        copy.LoadFromIWMProfile(profile.SaveToIWMProfile());
        copy.AddLanguage(WMENC_AUDIO, 0, 1036);
        // The copy holds a language the profile lacks, so the two are neither equal nor is the
        // copy a subset. Merge then unions that language in, after which both checks hold.
        Assert.False(profile.Compare(copy, out var subset) || subset);
        profile.Merge(copy);
        Assert.True(profile.Compare(copy, out subset) && subset);
    }

    [Fact]
    public void ProfileKeepsAudiencesStreamSettingsAndFindsCodecs()
    {
        Assert.Throws<COMException>(() => profile.Validate());
        profile.AddAudience(100000);
        profile.AddLanguage(WMENC_AUDIO, 0, 1033);
        profile.set_InterlaceMode(1, true);
        // The video interlace key contains "Mode.", which is what makes DetectCompatibility report
        // V9.
        Assert.Equal(new object[] { 1033, true, WMENC_PROFILE_COMPATIBILITY.WMENC_ENCODER_V9 }, new object[] { profile.get_Language(WMENC_AUDIO, 0, 0), profile.get_InterlaceMode(1), profile.DetectCompatibility() });
        // Only one audience was added, so index 1 is out of range.
        Assert.ThrowsAny<Exception>(() => profile.get_Audience(1));
        var fourCC = profile.EnumAudioCodec(1, out _);
        Assert.Equal(1, profile.GetCodecIndexFromFourCC(WMENC_AUDIO, fourCC));
        // The FourCC belongs to an audio codec, so searching the video list finds no match and
        // throws.
        Assert.ThrowsAny<Exception>(() => profile.GetCodecIndexFromFourCC(WMENC_VIDEO, fourCC));
    }

    [Fact]
    public void ProfileManagerListsProfilesOfItsFilter()
    {
        profile.AddAudience(64000);
        profile.AddLanguage(WMENC_AUDIO, 0, 1033);
        profile.SaveToFile("audio.prx");
        profile.set_VBRMode(WMENC_VIDEO, 0, WMENC_PROFILE_VBR_MODE.WMENC_PVM_UNCONSTRAINED);
        profile.SaveToFile("both.prx");
        var output = new StringWriter();
        Console.SetOut(output);
        // Only a profile whose combined source types equal the filter is listed, so both.prx is
        // left out because it also carries a video VBRMode key.
        new WMEncProfileManager().WMEncProfileList(WMENC_MEDIA_FILTER.WMENC_FILTER_A, 1033);
        Assert.Equal("audio: audiences 64000 bps; languages 1033", output.ToString().Trim());
    }

    [Fact]
    public void StreamEditorRunsItsStreams()
    {
        var edit = new WMEncStreamEdit();
        var events = ComHost.Events<_IWMEncBasicEditEvents_Event>(edit);
        events.OnStateChange += state => seen += state + " ";
        events.OnError += error => seen += error + " ";
        // With no streams, Validate fails inside Start, which raises OnError before rethrowing, so
        // the error code leads the trace.
        var error = Assert.Throws<COMException>(() => edit.Start());
        File.WriteAllText("input.wmv", "");
        edit.AddStream("input.wmv", WMENC_AUDIO, 1, 2, 1033, 0, 0);
        // GetStream returns the input render site given to AddStream, here 2.
        Assert.Equal(2, edit.GetStream(WMENC_AUDIO, 0, 0, 1033, out _, out _));
        edit.Start();
        Assert.Equal(error.ErrorCode + " BASICEDIT_RUNNING BASICEDIT_STOPPED", Seen);
    }

    [Fact]
    public void ApplicationPropertiesAreSavedAndReadBack()
    {
        var app = new WMEncoderApp();
        app.SetProperty(WMENCAPP_PROP_CLASS.WMENCAPP_PROP_DISPLAY, "DisplayHeight0", 480);
        app.SaveProperties(WMENCAPP_PROP_CLASS.WMENCAPP_PROP_DISPLAY);
        // A second application instance reads the value from the saved properties file, not from
        // the first instance's memory.
        Assert.Equal(480, new WMEncoderApp().get_DisplayHeight(0));
    }
}
