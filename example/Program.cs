using System;
using System.Globalization;
using System.Linq;

// A caller's part with all three libraries: build the continuous one-channel frame, then decode
// raw sample bytes given as hex arguments (for example 40 00 C0 00). Sending the frame and reading
// len bytes back from the device is left to the caller's own USB code.
byte[] samples = args.Select(a => Convert.ToByte(a, 16)).ToArray();
var devices = new (string Name, Builder Build, Decoder Decode)[]
{
    ("USB_DAQ_7606i", USB_DAQ_7606i.commandClass.ANYONECHS, USB_DAQ_7606i.commandClass.DISPLAY_ONECHS),
    ("USB_DAQ_ADV8", USB_DAQ_ADV8.commandClass.ANYONECHS, USB_DAQ_ADV8.commandClass.DISPLAY_ONECHS),
    ("USB_DAQ_RS2332", USB_DAQ_RS2332.commandClass.ANYONECHS_A1_A8, USB_DAQ_RS2332.commandClass.DISPLAY_ONECHS),
};

foreach (var (name, build, decode) in devices)
{
    build("1000", "-10 - +10", "Ai2-G", out byte[] frame, out uint len, out uint gain, out double dt);
    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: frame {1}, len {2}, gain {3}, dt {4}",
        name, BitConverter.ToString(frame).Replace('-', ' '), len, gain, dt));

    double[] volts = new double[samples.Length / 2];
    decode(samples, (uint)samples.Length, gain, volts);
    foreach (double v in volts)
        Console.WriteLine("  " + v.ToString(CultureInfo.InvariantCulture) + " V");
}

delegate void Builder(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt);
delegate void Decoder(byte[] data, uint len, uint gain, double[] CH1);
