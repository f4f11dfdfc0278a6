// Stand-in for the Windows Media Encoder 9 server's stream editor (WMEncStreamEditClass).
namespace WMEncoderStandIn;

using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using WMEncoderLib;

[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
public class StreamEdit : ConnectionPoints<_IWMEncBasicEditEvents>, IWMEncStreamEdit
{
    private readonly Dictionary<string, object[]> streams = new();

    public void AddStream(string file, WMENC_SOURCE_TYPE type, int audience, short site, int lcid, int outputAudience, short outputSite) => streams[$"{type}.{outputAudience}.{outputSite}.{lcid}"] = File.Exists(file) ? new object[] { file, audience, site } : throw new FileNotFoundException(null, file);

    public short GetStream(WMENC_SOURCE_TYPE type, int outputAudience, short outputSite, int lcid, out object file, out object audience)
    {
        var stream = streams[$"{type}.{outputAudience}.{outputSite}.{lcid}"];
        file = stream[0];
        audience = stream[1];
        return (short) stream[2];
    }

    public void RemoveAllStreams() => streams.Clear();

    public void Validate()
    {
        if (streams.Count == 0)
        {
            throw ComHost.WrongState();
        }
    }

    /// <summary>
    /// Start raises running and then stopped at once and writes no output, unlike the encoder's
    /// stream editor, which combines the added streams into a file.
    /// </summary>
    public void Start()
    {
        try
        {
            Validate();
        }
        catch (COMException error)
        {
            Raise(sink => sink.OnError(error.ErrorCode));
            throw;
        }
        Raise(sink => sink.OnStateChange(WMENC_BASICEDIT_STATE.WMENC_BASICEDIT_RUNNING));
        Stop();
    }

    public void Stop() => Raise(sink => sink.OnStateChange(WMENC_BASICEDIT_STATE.WMENC_BASICEDIT_STOPPED));
}
