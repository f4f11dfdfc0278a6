// Stand-in for the Windows Media Encoder 9 application (WMEncoderAppClass).
namespace WMEncoderStandIn;

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using WMEncoderLib;

[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
public class EncoderApp : IWMEncoderApp
{
    private readonly Dictionary<WMENCAPP_PROP_CLASS, Settings> properties = new();

    private Settings Properties(WMENCAPP_PROP_CLASS type) => properties.TryGetValue(type, out var saved) ? saved : properties[type] = new(File.Exists(type + ".properties") ? File.ReadAllText(type + ".properties") : "");

    public object GetProperty(WMENCAPP_PROP_CLASS type, string name)
    {
        var value = Properties(type)[name].Split(new[] { ':' }, 2);
        return Convert.ChangeType(value[1], Type.GetType(value[0]));
    }

    public void SetProperty(WMENCAPP_PROP_CLASS type, string name, object value) => Properties(type)[name] = $"{value.GetType()}:{value}";
    public void SaveProperties(WMENCAPP_PROP_CLASS type) => File.WriteAllText(type + ".properties", Properties(type).ToString());
    public int get_DisplayHeight(short index) => Convert.ToInt32(GetProperty(WMENCAPP_PROP_CLASS.WMENCAPP_PROP_DISPLAY, "DisplayHeight" + index));
}
