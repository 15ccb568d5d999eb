using System;

namespace USB_DAQ.Tests;

/// <summary>
/// Sample buffers written by hand, two frames each, two bytes a sample, high byte first. In the
/// first frame channel n reads 0x0400 * n, which at gain 10 is +0.3125 * n V (0x4000 is +5 V); in
/// the second it reads 0xFFFF - 0x0400 * n, which is -0.3125 * n V (0xFFFF is 0).
/// </summary>
internal static class Samples
{
    public static readonly byte[] One = Convert.FromHexString("0400 FBFF".Replace(" ", ""));
    public static readonly byte[] Two = Convert.FromHexString("0400 0800 FBFF F7FF".Replace(" ", ""));
    public static readonly byte[] Three = Convert.FromHexString("0400 0800 0C00 FBFF F7FF F3FF".Replace(" ", ""));
    public static readonly byte[] Eight = Convert.FromHexString(
        ("0400 0800 0C00 1000 1400 1800 1C00 2000 " +
         "FBFF F7FF F3FF EFFF EBFF E7FF E3FF DFFF").Replace(" ", ""));
    public static readonly byte[] Sixteen = Convert.FromHexString(
        ("0400 0800 0C00 1000 1400 1800 1C00 2000 2400 2800 2C00 3000 3400 3800 3C00 4000 " +
         "FBFF F7FF F3FF EFFF EBFF E7FF E3FF DFFF DBFF D7FF D3FF CFFF CBFF C7FF C3FF BFFF").Replace(" ", ""));

    /// <summary>Volts at gain 10: channel n's two samples at [n - 1].</summary>
    public static readonly double[][] Volts =
    {
        new[] { 0.3125, -0.3125 }, new[] { 0.625, -0.625 }, new[] { 0.9375, -0.9375 }, new[] { 1.25, -1.25 },
        new[] { 1.5625, -1.5625 }, new[] { 1.875, -1.875 }, new[] { 2.1875, -2.1875 }, new[] { 2.5, -2.5 },
        new[] { 2.8125, -2.8125 }, new[] { 3.125, -3.125 }, new[] { 3.4375, -3.4375 }, new[] { 3.75, -3.75 },
        new[] { 4.0625, -4.0625 }, new[] { 4.375, -4.375 }, new[] { 4.6875, -4.6875 }, new[] { 5.0, -5.0 },
    };

    /// <summary>The sign and padding rule, read one sample at a time at gain 5:
    /// 0x8000, 0x8001, 0xFFFF, 0x4001 (low byte below 0x10), 0x0512 (high byte below 0x10).</summary>
    public static readonly byte[] Edges = Convert.FromHexString("8000 8001 FFFF 4001 0512".Replace(" ", ""));
    public static readonly double[] EdgeVolts = { 5.0, -4.99969482421875, 0.0, 2.500152587890625, 0.19805908203125 };

    public static string Hex(byte[] frame) => BitConverter.ToString(frame).Replace('-', ' ');
}
