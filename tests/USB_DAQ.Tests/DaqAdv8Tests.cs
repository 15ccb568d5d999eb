/*
 * Checks the USB_DAQ_ADV8 commandClass in the same way as the 7606i facts. Builders must give
 * fixed eight-byte frames, len, gain and dt, and decoders must turn the Samples buffers into the
 * listed volts. Text that matches no option must hit fixed fallbacks. The codes are this device's
 * own, for example single-shot rate "64" gives 06 and continuous rates give D7, F9, CC, B8 and E6.
 */
using Xunit;
using static USB_DAQ.Tests.Samples;
using static USB_DAQ_ADV8.commandClass;

namespace USB_DAQ.Tests;

public class DaqAdv8Tests
{
    [Fact]
    public void SingleShotFrames()
    {
        // The count out parameter is named NUM here. Rate "64" becomes 06 in byte 2, and "-10 -
        // +10" leaves byte 1 at 00.
        SINGLE_EIGHTCHS("64", "-10 - +10", out byte[] cmd, out uint NUM, out uint gain);
        Assert.Equal(("AA 00 06 00 88 00 00 BB", 1u, 10u), (Hex(cmd), NUM, gain));
        // "-5 - +5" sets byte 1 to 01 and gain to 5. Ai7-G is written as 07 because single-shot
        // channels count from one.
        SINGLE_ONECHS("2", "-5 - +5", "Ai7-G", out cmd, out uint len, out gain);
        Assert.Equal(("AA 01 01 00 11 07 00 BB", 2u, 5u), (Hex(cmd), len, gain));
    }

    [Fact]
    public void ContinuousFrames()
    {
        // Ai6-G becomes 05 because continuous channels count from zero. dt is 1 / 2000 = 0.0005 s.
        ANYONECHS("2000", "-10 - +10", "Ai6-G", out byte[] cmd, out uint len, out uint gain, out double dt);
        Assert.Equal(("AA 00 00 00 D7 05 00 BB", 1000u, 10u, 0.0005), (Hex(cmd), len, gain, dt));
        ONECHS("8000", "-5 - +5", "Ai1-G", out cmd, out len, out gain, out dt);
        Assert.Equal(("AA 01 00 00 F9 00 00 BB", 2000u, 5u, 0.000125), (Hex(cmd), len, gain, dt));
        TWOCHS("50000", "-10 - +10", "Ai1-G Ai2-G", out cmd, out len, out gain, out dt);
        Assert.Equal(("AA 00 00 00 CC 00 00 BB", 32000u, 10u, 0.00002), (Hex(cmd), len, gain, dt));
        THREECHS("4000", "-5 - +5", "Ai1-G Ai2-G Ai3-G", out cmd, out len, out gain, out dt);
        Assert.Equal(("AA 01 00 00 B8 00 00 BB", 3600u, 5u, 0.00025), (Hex(cmd), len, gain, dt));
        // At 500 per second across eight channels, len comes back as 1280.
        EIGHTCHS("500", "-10 - +10", "Ai1-G Ai2-G Ai3-G Ai4-G Ai5-G Ai6-G Ai7-G Ai8-G", out cmd, out len, out gain, out dt);
        Assert.Equal(("AA 00 00 00 E6 00 00 BB", 1280u, 10u, 0.002), (Hex(cmd), len, gain, dt));
    }

    [Fact]
    public void DigitalIoFrames()
    {
        DIO_OUT_8CH(out byte[] cmd, 1, 0, 1, 0, 0, 0, 0, 1, out uint len);
        Assert.Equal(("AA 00 00 85 98 00 00 BB", 1u), (Hex(cmd), len));
        DIO_OUT_1CH(out cmd, "DIO6", "1", out len);
        Assert.Equal(("AA 00 00 00 97 06 01 BB", 1u), (Hex(cmd), len));
        DIO_IN_8CH(out cmd, out len);
        Assert.Equal(("AA 00 00 00 99 00 00 BB", 1u), (Hex(cmd), len));
    }

    [Fact]
    public void StopFrame()
    {
        STOP(out byte[] cmd);
        Assert.Equal("AA 00 00 00 00 00 00 BB", Hex(cmd));
    }

    [Fact]
    public void DecodersReadEachChannelAtItsOffset()
    {
        var one = new double[2];
        DISPLAY_ONECHS(One, 4, 10, one);
        Assert.Equal(Volts[..1], new[] { one });
        double[][] c = { new double[2], new double[2], new double[2] };
        DISPLAY_TWOCHS(Two, 8, 10, c[0], c[1]);
        Assert.Equal(Volts[..2], c[..2]);
        DISPLAY_THREECHS(Three, 12, 10, c[0], c[1], c[2]);
        Assert.Equal(Volts[..3], c);
        double[][] e = { new double[2], new double[2], new double[2], new double[2], new double[2], new double[2], new double[2], new double[2] };
        DISPLAY_EIGHTCHS(Eight, 32, 10, e[0], e[1], e[2], e[3], e[4], e[5], e[6], e[7]);
        Assert.Equal(Volts[..8], e);
    }

    [Fact]
    public void UnknownTextFallsToTheDefaultBranch()
    {
        SINGLE_EIGHTCHS("3", "-10 - +10", out byte[] cmd, out uint len, out uint gain);
        Assert.Equal(("AA 00 00 00 88 00 00 BB", 1u, 10u), (Hex(cmd), len, gain));
        SINGLE_ONECHS("128", "-5 ~ +5", "Ai9-G", out cmd, out len, out gain);
        Assert.Equal(("AA 00 00 00 11 01 00 BB", 2u, 10u), (Hex(cmd), len, gain));
        // "1000.0" and lowercase "ai2-g" match nothing, so every byte between AA and BB is 00.
        ANYONECHS("1000.0", "-5 ~ +5", "ai2-g", out cmd, out len, out gain, out double dt);
        Assert.Equal(("AA 00 00 00 00 00 00 BB", 20000u, 10u), (Hex(cmd), len, gain));
        // Here dt is compared to 15 decimal places rather than exactly.
        Assert.Equal(0.000007140100044225779, dt, 15);
        THREECHS("300", "-5 ~ +5", "Ai1-G", out cmd, out len, out gain, out dt);
        Assert.Equal(("AA 00 00 00 00 00 00 BB", 60000u, 10u, 0.0000125), (Hex(cmd), len, gain, dt));
        EIGHTCHS("300", "-5 ~ +5", "Ai1-G", out cmd, out len, out gain, out dt);
        Assert.Equal(("AA 00 00 00 00 00 00 BB", 80000u, 10u, 0.00004), (Hex(cmd), len, gain, dt));

        // ONECHS and TWOCHS give len 0, and a decoder given len 0 writes nothing.
        ONECHS("300", "-5 ~ +5", "Ai2-G", out cmd, out len, out gain, out dt);
        Assert.Equal(("AA 00 00 00 00 00 00 BB", 0u, 10u, 1.0), (Hex(cmd), len, gain, dt));
        double[] ch1 = { -1 }, ch2 = { -1 };
        DISPLAY_ONECHS(One, len, gain, ch1);
        TWOCHS("300", "-5 ~ +5", "Ai1-G", out cmd, out len, out gain, out dt);
        Assert.Equal(("AA 00 00 00 00 00 00 BB", 0u, 10u, 1.0), (Hex(cmd), len, gain, dt));
        DISPLAY_TWOCHS(Two, len, gain, ch1, ch2);
        Assert.Equal(new[] { -1.0, -1.0 }, new[] { ch1[0], ch2[0] });
    }

    [Fact]
    public void SingleEightChannelsGivesGain10ForAnUnknownRange()
    {
        // "-5 - +5" is matched, giving byte 1 of 01 and gain 5. The unmatched "+-10" gives byte 1
        // of 00 and gain 10.
        SINGLE_EIGHTCHS("1", "-5 - +5", out byte[] cmd, out _, out uint gain);
        Assert.Equal(("AA 01 00 00 88 00 00 BB", 5u), (Hex(cmd), gain));
        SINGLE_EIGHTCHS("1", "+-10", out cmd, out _, out gain);
        Assert.Equal(("AA 00 00 00 88 00 00 BB", 10u), (Hex(cmd), gain));
    }

    [Fact]
    public void SingleShotChannelsCountFromOneAndContinuousFromZero()
    {
        SINGLE_ONECHS("1", "-10 - +10", "Ai8-G", out byte[] cmd, out _, out _);
        Assert.Equal(0x08, cmd[5]);
        ANYONECHS("1000", "-10 - +10", "Ai8-G", out cmd, out _, out _, out _);
        Assert.Equal(0x07, cmd[5]);
    }

    [Fact]
    public void DecodingSignPaddingAndPartialFrames()
    {
        var volts = new double[5];
        // At gain 5, 0x8000 gives +5.0 and 0x8001 gives (0x8001 - 0xFFFF) / 32768 * 5 =
        // -4.99969482421875.
        DISPLAY_ONECHS(Edges, 10, 5, volts);
        Assert.Equal(EdgeVolts, volts);

        double[] ch1 = { -1, -1 }, ch2 = { -1, -1 };
        // len 6 decodes only the first four-byte frame, and the second slots stay at -1.
        DISPLAY_TWOCHS(Two, 6, 10, ch1, ch2);
        Assert.Equal(new[] { 0.3125, -1, 0.625, -1 }, new[] { ch1[0], ch1[1], ch2[0], ch2[1] });
    }

    [Fact]
    public void DigitalOutputNibblesAndFallbacks()
    {
        // The first argument is bit 0 of byte 3, so setting the last four arguments gives 0xF0.
        DIO_OUT_8CH(out byte[] cmd, 0, 0, 0, 0, 1, 1, 1, 1, out _);
        Assert.Equal(0xF0, cmd[3]);
        DIO_OUT_8CH(out cmd, 0, 1, 0, 1, 0, 0, 0, 0, out _);
        Assert.Equal(0x0A, cmd[3]);
        // "DIO8" with "high" leaves both the line byte and the level byte at 00.
        DIO_OUT_1CH(out cmd, "DIO8", "high", out uint len);
        Assert.Equal(("AA 00 00 00 97 00 00 BB", 1u), (Hex(cmd), len));
    }
}
