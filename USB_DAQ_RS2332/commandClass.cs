/*
 * Builds 8-byte command buffers and decodes returned sample bytes into scaled double values. Each
 * builder method maps input strings (sample count, rate, range, channel, line, state) through
 * switch tables to code bytes. It always lays them out as 0xAA, x, y, z, aa, ab, ac, 0xBB, and
 * returns companion values such as len, gain and dt through out parameters. The DISPLAY methods
 * read a byte buffer in frames of two bytes per channel, rebuild each big-endian 16-bit count and
 * scale it by gain. Their _cvi variants allocate the per-channel output arrays from len instead of
 * filling arrays passed in by the caller. Every member is static and no state is shared between
 * calls.
 */
using System;

namespace USB_DAQ_RS2332
{
    /// <summary>
    /// Has only static methods and no fields, so calls are independent and can come in any order;
    /// each builder allocates a new 8-byte array, which then belongs to the caller.
    /// </summary>
    public class commandClass
    {
        /// <summary>
        /// Builds an aa 0x66 command: Sample picks y and Range picks x and gain, while len is 32
        /// for every Sample value. Unrecognized or null strings reach the default branches, so an
        /// unknown Sample behaves like "1" and an unknown Range like "-10 - +10".
        /// </summary>
        public static void SINGLESIXTEEN(String Sample, String Range, out  Byte[] cmddata, out uint len, out uint gain)
        {
            byte x, y;
            byte z = 0x00;
            byte aa = 0x66;//單一類比輸入
            byte ab = 0x00;
            byte ac = 0x00;

            // y is the base-2 exponent of the sample count: "1" gives 0, "16" gives 4, "64" gives
            // 6. Matching is exact and case-sensitive, so "08" or " 8" lands in default. Every
            // branch assigns len because out parameters must be assigned on all paths; removing
            // the default would stop the method compiling.
            switch (Sample)
            {
                case "1": y = 0x00; len = 32; break;
                case "2": y = 0x01; len = 32; break;
                case "4": y = 0x02; len = 32; break;
                case "8": y = 0x03; len = 32; break;
                case "16": y = 0x04; len = 32; break;
                case "32": y = 0x05; len = 32; break;
                case "64": y = 0x06; len = 32; break;
                default: y = 0x00; len = 32; break;
            }
            // Range must be the literal text "-10 - +10" or "-5 - +5"; x puts 0 or 1 into byte 1
            // of the buffer and gain returns the matching magnitude, 10 or 5.
            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            // The positions are fixed: header 0xAA, then x, y, z, aa, ab, ac, then trailer 0xBB.
            // Every builder uses this same order, so moving a field means changing all of them.
            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }
        /// <summary>
        /// Same shape as SINGLESIXTEEN but with aa 0x88 and len fixed at 1. Its Range table returns
        /// gain 20 or 10 rather than the 10 or 5 used by the other analog builders.
        /// </summary>
        public static void SINGLE_EIGHTCHS(String Sample, String Range, out  Byte[] cmddata, out uint len, out uint gain)
        {
            byte x, y;
            byte z = 0x00;
            byte aa = 0x88;//單一類比輸入
            byte ab = 0x00;
            byte ac = 0x00;

            // len stays 1 in every branch, so only y changes with Sample; for example "32" gives y
            // 5.
            switch (Sample)
            {
                case "1": y = 0x00; len = 1; break;
                case "2": y = 0x01; len = 1; break;
                case "4": y = 0x02; len = 1; break;
                case "8": y = 0x03; len = 1; break;
                case "16": y = 0x04; len = 1; break;
                case "32": y = 0x05; len = 1; break;
                case "64": y = 0x06; len = 1; break;
                default: y = 0x00; len = 1; break;
            }
            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 20; break;
                case "-5 - +5": x = 0x01; gain = 10; break;
                default: x = 0x00; gain = 20; break;
            }

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }
        /// <summary>
        /// Builds an aa 0x11 command for one channel. Sample and Range fill y and x as in the other
        /// single-read builders, len is always 2, and Channel selects ab.
        /// </summary>
        public static void SINGLE_ONECHS(String Sample, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain)
        {
            byte x, y;
            byte z = 0x00;
            byte aa = 0x11;//單一類比輸入
            byte ab;
            byte ac = 0x00;

            switch (Sample)
            {
                case "1": y = 0x00; len = 2; break;
                case "2": y = 0x01; len = 2; break;
                case "4": y = 0x02; len = 2; break;
                case "8": y = 0x03; len = 2; break;
                case "16": y = 0x04; len = 2; break;
                case "32": y = 0x05; len = 2; break;
                case "64": y = 0x06; len = 2; break;
                default: y = 0x00; len = 2; break;
            }
            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }
            // Channel numbering here is 1-based: "Ai1-G" gives ab 1 and "Ai8-G" gives ab 8,
            // whereas the rate-based builders below map "Ai1-G" to 0. Any other text falls back to
            // channel 1.
            switch (Channel)
            {
                case "Ai1-G": ab = 0x01; break;
                case "Ai2-G": ab = 0x02; break;
                case "Ai3-G": ab = 0x03; break;
                case "Ai4-G": ab = 0x04; break;
                case "Ai5-G": ab = 0x05; break;
                case "Ai6-G": ab = 0x06; break;
                case "Ai7-G": ab = 0x07; break;
                case "Ai8-G": ab = 0x08; break;
                default: ab = 0x01; break;
            }
            // Example: "Ai3-G" with Sample "4" on the ±5 range gives x 1, y 2 and ab 3, so the
            // buffer is AA 01 02 00 11 03 00 BB.
            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;

        }
        /// <summary>
        /// Builds a timed command for one of Ai1–Ai8. Channel fills ab with a 0-based index,
        /// SampleRated picks aa together with the sample period dt and the length len, and Range
        /// fills x and gain. y, z and ac are always 0.
        /// </summary>
        public static void ANYONECHS_A1_A8(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;

            // 0-based: "Ai1-G" gives 0 and "Ai8-G" gives 7; unknown text falls back to 0, the same
            // as Ai1.
            switch (Channel)
            {
                case "Ai1-G": ab = 0x00; break;
                case "Ai2-G": ab = 0x01; break;
                case "Ai3-G": ab = 0x02; break;
                case "Ai4-G": ab = 0x03; break;
                case "Ai5-G": ab = 0x04; break;
                case "Ai6-G": ab = 0x05; break;
                case "Ai7-G": ab = 0x06; break;
                case "Ai8-G": ab = 0x07; break;
                default: ab = 0x00; break;
            }

            // dt is the reciprocal of the rate string: "100000" gives 0.00001 s and "140054.06"
            // gives about 7.14e-6 s. len falls with the rate, from 20000 at the top rates to 40 at
            // "100". An unrecognized rate keeps the top-rate dt and len but sets aa to 0.
            switch (SampleRated)
            {
                // 140054.06 is a double literal, so 1 / 140054.06 is computed in floating point
                // rather than as integer division.
                case "140054.06": aa = 0xDF; dt = (1 / 140054.06); len = 20000; break;
                case "100000": aa = 0xDE; dt = 0.00001; len = 20000; break;
                case "80000": aa = 0xDD; dt = 0.0000125; len = 20000; break;
                case "50000": aa = 0xDC; dt = 0.00002; len = 16000; break;
                case "20000": aa = 0xDB; dt = 0.00005; len = 8000; break;
                case "10000": aa = 0xDA; dt = 0.0001; len = 4000; break;
                case "8000": aa = 0xD9; dt = 0.000125; len = 2000; break;
                case "5000": aa = 0xD8; dt = 0.0002; len = 2000; break;
                case "2000": aa = 0xD7; dt = 0.0005; len = 1000; break;
                case "1000": aa = 0xD6; dt = 0.001; len = 400; break;
                case "800": aa = 0xD5; dt = 0.00125; len = 300; break;
                case "500": aa = 0xD4; dt = 0.002; len = 200; break;
                case "200": aa = 0xD3; dt = 0.005; len = 100; break;
                case "100": aa = 0xD2; dt = 0.01; len = 40; break;
                default: aa = 0x00; dt = (1 / 140054.06); len = 20000; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            // Example: "Ai2-G" at "1000" on the ±10 range yields AA 00 00 00 D6 01 00 BB, with dt
            // 0.001 and len 400.
            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }

        /// <summary>
        /// Counterpart of the Ai1–Ai8 builder for Ai9–Ai16. The channel index restarts at 0 for
        /// Ai9, so for the same index, listed rate and range, the two builders' buffers differ only
        /// in aa. Here aa runs from 0xA3 for "100" up to 0xAF for "100000".
        /// </summary>
        public static void ANYONECHS_A9_A16(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;

            // "Ai9-G" maps to 0 and "Ai16-G" to 7; "Ai1-G" through "Ai8-G" are not matched here
            // and fall to the default 0.
            switch (Channel)
            {
                case "Ai9-G": ab = 0x00; break;
                case "Ai10-G": ab = 0x01; break;
                case "Ai11-G": ab = 0x02; break;
                case "Ai12-G": ab = 0x03; break;
                case "Ai13-G": ab = 0x04; break;
                case "Ai14-G": ab = 0x05; break;
                case "Ai15-G": ab = 0x06; break;
                case "Ai16-G": ab = 0x07; break;
                default: ab = 0x00; break;
            }

            // dt and len follow the same values as the Ai1–Ai8 table; for example "20000" gives dt
            // 0.00005 s and len 8000.
            switch (SampleRated)
            {
                case "140054.06": aa = 0x00; dt = (1 / 140054.06); len = 20000; break;
                case "100000": aa = 0xAF; dt = 0.00001; len = 20000; break;
                case "80000": aa = 0xAE; dt = 0.0000125; len = 20000; break;
                case "50000": aa = 0xAD; dt = 0.00002; len = 16000; break;
                case "20000": aa = 0xAC; dt = 0.00005; len = 8000; break;
                case "10000": aa = 0xAB; dt = 0.0001; len = 4000; break;
                case "8000": aa = 0xAA; dt = 0.000125; len = 2000; break;
                case "5000": aa = 0xA9; dt = 0.0002; len = 2000; break;
                case "2000": aa = 0xA8; dt = 0.0005; len = 1000; break;
                case "1000": aa = 0xA7; dt = 0.001; len = 400; break;
                case "800": aa = 0xA6; dt = 0.00125; len = 300; break;
                case "500": aa = 0xA5; dt = 0.002; len = 200; break;
                case "200": aa = 0xA4; dt = 0.005; len = 100; break;
                case "100": aa = 0xA3; dt = 0.01; len = 40; break;
                default: aa = 0x00; dt = (1 / 140054.06); len = 20000; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }
        /// <summary>
        /// Builds a timed single-channel command with aa codes 0xF2–0xFF. Unlike the ANYONECHS
        /// builders, it accepts "200000" (dt 0.000005 s) but not "140054.06". An unrecognized rate
        /// returns aa 0, dt 1 and len 0.
        /// </summary>
        public static void ONECHS(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;

            switch (Channel)
            {
                case "Ai1-G": ab = 0x00; break;

                default: ab = 0x00; break;
            }

            // len matches the ANYONECHS tables for shared rates, e.g. 16000 at "50000".
            // DISPLAY_ONECHS reads two bytes per sample, so a len of 16000 there gives 8000
            // values, which at dt 0.00002 span 0.16 s.
            switch (SampleRated)
            {
                case "200000": aa = 0xFF; dt = 0.000005; len = 20000; break;
                case "100000": aa = 0xFE; dt = 0.00001; len = 20000; break;
                case "80000": aa = 0xFD; dt = 0.0000125; len = 20000; break;
                case "50000": aa = 0xFC; dt = 0.00002; len = 16000; break;
                case "20000": aa = 0xFB; dt = 0.00005; len = 8000; break;
                case "10000": aa = 0xFA; dt = 0.0001; len = 4000; break;
                case "8000": aa = 0xF9; dt = 0.000125; len = 2000; break;
                case "5000": aa = 0xF8; dt = 0.0002; len = 2000; break;
                case "2000": aa = 0xF7; dt = 0.0005; len = 1000; break;
                case "1000": aa = 0xF6; dt = 0.001; len = 400; break;
                case "800": aa = 0xF5; dt = 0.00125; len = 300; break;
                case "500": aa = 0xF4; dt = 0.002; len = 200; break;
                case "200": aa = 0xF3; dt = 0.005; len = 100; break;
                case "100": aa = 0xF2; dt = 0.01; len = 40; break;
                // With len 0, any loop bounded by len / 2 runs zero times, so an unknown rate
                // decodes to nothing.
                default: aa = 0x00; dt = 1; len = 0; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }
        /// <summary>
        /// Builds the two-channel timed command with aa codes 0xC2–0xCE for rates "100" to
        /// "100000". Its Channel case lists both names in one string, "Ai1-G Ai2-G".
        /// </summary>
        public static void TWOCHS(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;

            switch (Channel)
            {
                case "Ai1-G Ai2-G": ab = 0x00; break;

                default: ab = 0x00; break;
            }

            // len is twice the single-channel figure at each shared rate, e.g. 40000 at "100000"
            // versus 20000. DISPLAY_TWOCHS steps four bytes per frame, so it turns a len of 40000
            // into 10000 samples per channel.
            switch (SampleRated)
            {
                case "100000": aa = 0xCE; dt = 0.00001; len = 40000; break;
                case "80000": aa = 0xCD; dt = 0.0000125; len = 40000; break;
                case "50000": aa = 0xCC; dt = 0.00002; len = 32000; break;
                case "20000": aa = 0xCB; dt = 0.00005; len = 16000; break;
                case "10000": aa = 0xCA; dt = 0.0001; len = 8000; break;
                case "8000": aa = 0xC9; dt = 0.000125; len = 4000; break;
                case "5000": aa = 0xC8; dt = 0.0002; len = 4000; break;
                case "2000": aa = 0xC7; dt = 0.0005; len = 2000; break;
                case "1000": aa = 0xC6; dt = 0.001; len = 800; break;
                case "800": aa = 0xC5; dt = 0.00125; len = 600; break;
                case "500": aa = 0xC4; dt = 0.002; len = 400; break;
                case "200": aa = 0xC3; dt = 0.005; len = 200; break;
                case "100": aa = 0xC2; dt = 0.01; len = 80; break;
                default: aa = 0x00; dt = 1; len = 0; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }
        /// <summary>
        /// Builds the three-channel timed command with aa codes 0xB1–0xBF for rates "100" to
        /// "80000". Its table includes "40000", "4000" and "400", which no other builder here
        /// offers.
        /// </summary>
        public static void THREECHS(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;

            switch (Channel)
            {
                case "Ai1-G Ai2-G Ai3-G": ab = 0x00; break;

                default: ab = 0x00; break;
            }

            // At six bytes per frame, "80000" gives len 60000 and so 10000 samples per channel in
            // DISPLAY_THREECHS. An unrecognized rate returns aa 0 with dt 0.000125 and len 60000.
            switch (SampleRated)
            {
                case "80000": aa = 0xBF; dt = 0.0000125; len = 60000; break;
                case "50000": aa = 0xBE; dt = 0.00002; len = 48000; break;
                case "40000": aa = 0xBD; dt = 0.000025; len = 48000; break;
                case "20000": aa = 0xBC; dt = 0.00005; len = 24000; break;
                case "10000": aa = 0xBB; dt = 0.0001; len = 12000; break;
                case "8000": aa = 0xBA; dt = 0.000125; len = 6000; break;
                case "5000": aa = 0xB9; dt = 0.0002; len = 4800; break;
                case "4000": aa = 0xB8; dt = 0.00025; len = 3600; break;
                case "2000": aa = 0xB7; dt = 0.0005; len = 3000; break;
                case "1000": aa = 0xB6; dt = 0.001; len = 1200; break;
                case "800": aa = 0xB5; dt = 0.00125; len = 900; break;
                case "500": aa = 0xB4; dt = 0.002; len = 600; break;
                case "400": aa = 0xB3; dt = 0.0025; len = 600; break;
                case "200": aa = 0xB2; dt = 0.005; len = 300; break;
                case "100": aa = 0xB1; dt = 0.01; len = 120; break;
                default: aa = 0x00; dt = 0.000125; len = 60000; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;

        }
        /// <summary>
        /// Builds the eight-channel timed command with aa 0xE4–0xEF for rates "100" to "25000". For
        /// "15000", dt is stored as the literal 0.00006666666666666667, which is 1/15000 written
        /// out.
        /// </summary>
        public static void EIGHTCHS(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;

            switch (Channel)
            {
                case "Ai1-G Ai2-G Ai3-G Ai4-G Ai5-G Ai6-G Ai7-G Ai8-G": ab = 0x00; break;

                default: ab = 0x00; break;
            }

            // At "25000", len is 80000 bytes. DISPLAY_EIGHTCHS reads sixteen bytes per frame, so
            // it splits this into 5000 samples per channel, covering 5000 × 0.00004 = 0.2 s.
            switch (SampleRated)
            {
                case "25000": aa = 0xEF; dt = 0.00004; len = 80000; break;
                case "20000": aa = 0xEE; dt = 0.00005; len = 64000; break;
                case "15000": aa = 0xED; dt = 0.00006666666666666667; len = 48000; break;
                case "10000": aa = 0xEC; dt = 0.0001; len = 32000; break;
                case "8000": aa = 0xEB; dt = 0.000125; len = 16000; break;
                case "5000": aa = 0xEA; dt = 0.0002; len = 12800; break;
                case "2000": aa = 0xE9; dt = 0.0005; len = 6400; break;
                case "1000": aa = 0xE8; dt = 0.001; len = 3200; break;
                case "800": aa = 0xE7; dt = 0.00125; len = 1600; break;
                case "500": aa = 0xE6; dt = 0.002; len = 1280; break;
                case "200": aa = 0xE5; dt = 0.005; len = 640; break;
                case "100": aa = 0xE4; dt = 0.01; len = 320; break;
                default: aa = 0x00; dt = 0.000125; len = 16000; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;

        }
        /// <summary>
        /// Builds the sixteen-channel timed command with aa codes 0x15–0x1F for rates "100" to
        /// "20000". Its default branch sets aa 0x14 rather than 0, alongside dt 0.000125 and len
        /// 64000.
        /// </summary>
        public static void SIXTEEN(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;

            switch (Channel)
            {
                case "Ai1-G Ai2-G Ai3-G Ai4-G Ai5-G Ai6-G Ai7-G Ai8-G Ai9-G Ai10-G Ai11-G Ai12-G Ai13-G Ai14-G Ai15-G Ai16-G": ab = 0x00; break;

                default: ab = 0x00; break;
            }

            // A len of 128000 at "20000" becomes 4000 samples per channel in DISPLAY_SIXTEEN,
            // which consumes 32 bytes per frame.
            switch (SampleRated)
            {
                case "20000": aa = 0x1F; dt = 0.00005; len = 128000; break;
                case "15000": aa = 0x1E; dt = 0.00006666666666666667; len = 128000; break;
                case "10000": aa = 0x1D; dt = 0.0001; len = 96000; break;
                case "8000": aa = 0x1C; dt = 0.000125; len = 64000; break;
                case "5000": aa = 0x1B; dt = 0.0002; len = 32000; break;
                case "2000": aa = 0x1A; dt = 0.0005; len = 25600; break;
                case "1000": aa = 0x19; dt = 0.001; len = 12800; break;
                case "800": aa = 0x18; dt = 0.00125; len = 6400; break;
                case "500": aa = 0x17; dt = 0.002; len = 3200; break;
                case "200": aa = 0x16; dt = 0.005; len = 2560; break;
                case "100": aa = 0x15; dt = 0.01; len = 1280; break;
                default: aa = 0x14; dt = 0.000125; len = 64000; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }

        /// <summary>
        /// Packs eight output bits into byte z of an aa 0x98 command. D1–D4 form the low hex digit
        /// and D5–D8 the high one, each weighted 1, 2, 4, 8. len is always 1.
        /// </summary>
        public static void DIO_OUT_8CH(out  Byte[] cmddata, uint D1, uint D2, uint D3, uint D4, uint D5, uint D6, uint D7, uint D8, out uint len)
        {
            byte x = 0x00;
            byte y = 0x00;
            byte z;
            byte aa = 0x98;
            byte ab = 0x00;
            byte ac = 0x00;

            len = 1;
            // Each D must be 0 or 1, so each sum stays between 0 and 15 and converts to exactly
            // one hex digit; the string concatenation below relies on that.
            uint DO_L = D1 * 1 + D2 * 2 + D3 * 4 + D4 * 8;
            uint DO_H = D5 * 1 + D6 * 2 + D7 * 4 + D8 * 8;
            // Convert.ToString with base 16 gives lowercase digits without padding, so 0 becomes
            // "0" and 10 becomes "a"; each nibble therefore always contributes one character.
            String hex = Convert.ToString(DO_H, 16);
            String hex1 = Convert.ToString(DO_L, 16);
            // High digit first: D1 = 1, D3 = 1 and D8 = 1 give DO_L 5 and DO_H 8, so the string is
            // "0x85".
            hex = "0x" + hex + hex1;
            // Convert.ToByte with base 16 accepts the 0x prefix, so "0x85" parses to 133; the net
            // effect is z = DO_H × 16 + DO_L.
            z = Convert.ToByte(hex, 16);
            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };
            cmddata = CommandBuff;
        }


        /// <summary>
        /// Builds an aa 0x97 command for a single line: ab is the line number from "DIO0"–"DIO7"
        /// and ac is the state, 0 or 1. len is fixed at 1.
        /// </summary>
        public static void DIO_OUT_1CH(out  Byte[] cmddata, String Channel, String STATE, out uint len)
        {
            byte x = 0x00;
            byte y = 0x00;
            byte z = 0x00;
            byte aa = 0x97;
            byte ab, ac;
            len = 1;
            // Unknown line names fall back to DIO0 (ab 0).
            switch (Channel)
            {
                case "DIO0": ab = 0x00; break;
                case "DIO1": ab = 0x01; break;
                case "DIO2": ab = 0x02; break;
                case "DIO3": ab = 0x03; break;
                case "DIO4": ab = 0x04; break;
                case "DIO5": ab = 0x05; break;
                case "DIO6": ab = 0x06; break;
                case "DIO7": ab = 0x07; break;
                default: ab = 0x00; break;
            }

            // STATE is matched as text, so anything other than "1", including "true" or null,
            // yields ac 0.
            switch (STATE)
            {
                case "0": ac = 0x00; break;
                case "1": ac = 0x01; break;
                default: ac = 0x00; break;
            }

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }
        /// <summary>
        /// Builds a command whose only non-zero payload byte is aa 0x99, with len 1. It takes no
        /// inputs, so every call returns identical bytes.
        /// </summary>
        public static void DIO_IN_8CH(out  Byte[] cmddata, out uint len)
        {
            byte x = 0x00;
            byte y = 0x00;
            byte z = 0x00;
            byte aa = 0x99;
            byte ab = 0x00;
            byte ac = 0x00;

            len = 1;

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }
        /// <summary>
        /// Produces the bare frame AA 00 00 00 00 00 00 BB: every payload byte is zero and no len
        /// is returned.
        /// </summary>
        public static void STOP(out  Byte[] cmddata)
        {
            byte x = 0x00;
            byte y = 0x00;
            byte z = 0x00;
            byte aa = 0x00;
            byte ab = 0x00;
            byte ac = 0x00;

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }
        /// <summary>
        /// Fixed command with aa 0x33 and ab 0x01; it differs from VOLTAGE_MODE only in aa.
        /// </summary>
        public static void CURRENT_MODE(out  Byte[] cmddata)
        {
            byte x = 0x00;
            byte y = 0x00;
            byte z = 0x00;
            byte aa = 0x33;
            byte ab = 0x01;
            byte ac = 0x00;

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }
        /// <summary>
        /// Fixed command with aa 0x34 and ab 0x01, the counterpart of CURRENT_MODE's 0x33.
        /// </summary>
        public static void VOLTAGE_MODE(out  Byte[] cmddata)
        {
            byte x = 0x00;
            byte y = 0x00;
            byte z = 0x00;
            byte aa = 0x34;
            byte ab = 0x01;
            byte ac = 0x00;

            byte[] CommandBuff = new byte[8] { 0xAA, x, y, z, aa, ab, ac, 0xBB };

            cmddata = CommandBuff;
        }

        /// <summary>
        /// Decodes len bytes into len / 2 samples written into the caller's CH1. Each byte pair is
        /// read high byte first as an unsigned 16-bit count and scaled by gain. CH1 must hold at
        /// least len / 2 elements and data at least that many pairs, or an IndexOutOfRangeException
        /// is thrown.
        /// </summary>
        public static void DISPLAY_ONECHS(byte[] data, uint len, uint gain,
            double[] CH1)
        {
            string z, zz;
            double ZZ, CHC1;
            // Integer division drops a partial sample: len 7 gives three iterations reading bytes
            // 0 to 5, and the odd last byte is ignored.
            for (uint i = 0; i < (len / 2); i++)
            {
                // Convert.ToString(byte, 16) returns one or two lowercase hex digits; both halves
                // are padded to two so the joined text is always four digits.
                z = Convert.ToString(data[2 * i], 16); if (z.Length == 1) { z = "0" + z; }
                // Padding the low byte is what keeps the value right: 0x12 then 0x05 must join as
                // "1205" (4613), not "125" (293).
                zz = Convert.ToString(data[2 * i + 1], 16); if (zz.Length == 1) { zz = "0" + zz; }
                // The four digits form a big-endian value equal to data[2i] × 256 + data[2i+1].
                zz = "0x" + z + zz;
                // ZZ is a double, so the divisions below are floating point; with an integer type,
                // ZZ / 32768 would truncate to 0 or 1.
                ZZ = Convert.ToUInt32(zz, 16);
                // Counts up to 32768 are read as zero or positive. 0x4000 = 16384 gives 16384 /
                // 32768 × 10 = 5.0 with gain 10, and exactly 32768 gives +gain.
                if (ZZ <= 32768)
                {
                    CHC1 = (ZZ / 32768) * gain;
                }
                else
                {
                    // Counts above 32768 become negative, measured down from 65535. 0xC000 = 49152
                    // gives (65535 − 49152) / 32768 × −10 ≈ −5.0, and 0xFFFF gives 0.
                    CHC1 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                // Sample i goes to index i, so CH1 keeps the same order as the byte pairs appear
                // in data.
                CH1[i] = CHC1;
            }
        }
        /// <summary>
        /// Decodes interleaved four-byte frames, with channel 1 at offsets 0–1 and channel 2 at
        /// offsets 2–3. It uses the same big-endian count and ±gain scaling as DISPLAY_ONECHS and
        /// fills len / 4 entries in each caller-supplied array, which must be at least that long.
        /// </summary>
        public static void DISPLAY_TWOCHS(byte[] data, uint len, uint gain,
            double[] CH1, double[] CH2)
        {
            string z, zz;
            double ZZ, CHC1, CHC2;
            // A frame counts only when all four bytes are present: len 10 gives two frames and the
            // last two bytes are skipped.
            for (uint i = 0; i < (len / 4); i++)
            {
                z = Convert.ToString(data[4 * i], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[4 * i + 1], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC1 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC1 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH1[i] = CHC1;

                // Bytes 4i+2 and 4i+3 form channel 2's sample, decoded exactly as channel 1's.
                z = Convert.ToString(data[4 * i + 2], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[4 * i + 3], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC2 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC2 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH2[i] = CHC2;
            }
        }
        /// <summary>
        /// Same decoding over six-byte frames: channel k is read from bytes 6i + 2(k−1) and the
        /// byte after it. This gives len / 6 samples per channel, so len 60000 yields 10000 each;
        /// all three caller arrays must be that long.
        /// </summary>
        public static void DISPLAY_THREECHS(byte[] data, uint len, uint gain,
            double[] CH1, double[] CH2, double[] CH3)
        {
            string z, zz;
            double ZZ, CHC1, CHC2, CHC3;
            for (uint i = 0; i < (len / 6); i++)
            {
                z = Convert.ToString(data[6 * i], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[6 * i + 1], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC1 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC1 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH1[i] = CHC1;

                // Channel 2 occupies bytes 2 and 3 of each six-byte frame.
                z = Convert.ToString(data[6 * i + 2], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[6 * i + 3], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC2 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC2 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH2[i] = CHC2;

                // Channel 3 takes the last two bytes of the frame, 4 and 5, before i moves to the
                // next frame.
                z = Convert.ToString(data[6 * i + 4], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[6 * i + 5], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC3 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC3 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH3[i] = CHC3;
            }
        }
        /// <summary>
        /// Sixteen-channel decoder: each 32-byte frame holds one big-endian count per channel in
        /// channel order, so channel k comes from bytes 32i + 2(k−1) and the byte after it. All
        /// sixteen caller arrays must hold len / 32 values; len 128000 gives 4000.
        /// </summary>
        public static void DISPLAY_SIXTEEN(byte[] data, uint len, uint gain,
            double[] CH1, double[] CH2, double[] CH3, double[] CH4,
            double[] CH5, double[] CH6, double[] CH7, double[] CH8,
            double[] CH9, double[] CH10, double[] CH11, double[] CH12,
            double[] CH13, double[] CH14, double[] CH15, double[] CH16)
        {
            string z, zz;
            double ZZ, CHC1, CHC2, CHC3, CHC4, CHC5, CHC6,
                CHC7, CHC8, CHC9, CHC10, CHC11, CHC12, CHC13, CHC14, CHC15, CHC16;
            // Bytes short of a full 32-byte frame are ignored: len 100 decodes three frames, 96
            // bytes.
            for (uint i = 0; i < (len / 32); i++)
            {
                // Channel 1 sits at the start of the frame; each later block moves the offset on
                // by 2, up to 30 for channel 16.
                z = Convert.ToString(data[32 * i], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 1], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC1 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC1 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH1[i] = CHC1;

                z = Convert.ToString(data[32 * i + 2], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 3], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC2 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC2 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH2[i] = CHC2;

                z = Convert.ToString(data[32 * i + 4], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 5], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC3 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC3 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH3[i] = CHC3;

                z = Convert.ToString(data[32 * i + 6], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 7], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC4 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC4 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH4[i] = CHC4;

                z = Convert.ToString(data[32 * i + 8], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 9], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC5 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC5 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH5[i] = CHC5;

                z = Convert.ToString(data[32 * i + 10], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 11], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC6 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC6 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH6[i] = CHC6;

                z = Convert.ToString(data[32 * i + 12], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 13], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC7 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC7 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH7[i] = CHC7;

                z = Convert.ToString(data[32 * i + 14], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 15], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC8 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC8 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH8[i] = CHC8;

                // Channel 9 starts at offset 16, halfway through the frame.
                z = Convert.ToString(data[32 * i + 16], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 17], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC9 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC9 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH9[i] = CHC9;

                z = Convert.ToString(data[32 * i + 18], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 19], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC10 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC10 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH10[i] = CHC10;

                z = Convert.ToString(data[32 * i + 20], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 21], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC11 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC11 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH11[i] = CHC11;

                z = Convert.ToString(data[32 * i + 22], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 23], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC12 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC12 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH12[i] = CHC12;

                z = Convert.ToString(data[32 * i + 24], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 25], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC13 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC13 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH13[i] = CHC13;

                z = Convert.ToString(data[32 * i + 26], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 27], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC14 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC14 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH14[i] = CHC14;

                z = Convert.ToString(data[32 * i + 28], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 29], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC15 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC15 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH15[i] = CHC15;

                // Channel 16 uses the frame's final bytes, 30 and 31, after which i advances to
                // the next 32-byte frame.
                z = Convert.ToString(data[32 * i + 30], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[32 * i + 31], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC16 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC16 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH16[i] = CHC16;
            }
        }
        /// <summary>
        /// Eight-channel decoder over 16-byte frames, with channel k at bytes 16i + 2(k−1) and the
        /// byte after it. It fills len / 16 entries in each caller array; len 80000 yields 5000 per
        /// channel.
        /// </summary>
        public static void DISPLAY_EIGHTCHS(byte[] data, uint len, uint gain,
            double[] CH1, double[] CH2, double[] CH3, double[] CH4,
            double[] CH5, double[] CH6, double[] CH7, double[] CH8)
        {
            string z, zz;
            double ZZ, CHC1, CHC2, CHC3, CHC4, CHC5, CHC6,
                CHC7, CHC8;
            // Only whole 16-byte frames are decoded; len 20 reads one frame and leaves four bytes
            // unread.
            for (uint i = 0; i < (len / 16); i++)
            {
                z = Convert.ToString(data[16 * i], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 1], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC1 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC1 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH1[i] = CHC1;

                z = Convert.ToString(data[16 * i + 2], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 3], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC2 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC2 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH2[i] = CHC2;

                z = Convert.ToString(data[16 * i + 4], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 5], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC3 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC3 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH3[i] = CHC3;

                z = Convert.ToString(data[16 * i + 6], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 7], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC4 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC4 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH4[i] = CHC4;

                z = Convert.ToString(data[16 * i + 8], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 9], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC5 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC5 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH5[i] = CHC5;

                z = Convert.ToString(data[16 * i + 10], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 11], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC6 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC6 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH6[i] = CHC6;

                z = Convert.ToString(data[16 * i + 12], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 13], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC7 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC7 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH7[i] = CHC7;

                // Channel 8 takes the last two bytes of each frame, 14 and 15.
                z = Convert.ToString(data[16 * i + 14], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 15], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC8 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC8 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH8[i] = CHC8;
            }
        }
        ////Cvi version
        public static void DISPLAY_ONECHS_cvi(byte[] data, uint len, uint gain,
          out double[] CH1)
        {
            // Creates CH1 with exactly len / 2 elements, so the caller needs no pre-sized array
            // and the array length equals the loop count. Each call returns a new array, and len 0
            // or 1 returns an empty one.
            CH1 = new double[len / 2];//宣告陣列尺寸
            string z, zz;
            double ZZ, CHC1;
            // Decoding matches DISPLAY_ONECHS: a big-endian count, positive up to 32768 and
            // negative above.
            for (uint i = 0; i < (len / 2); i++)
            {
                z = Convert.ToString(data[2 * i], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[2 * i + 1], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC1 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC1 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH1[i] = CHC1;
            }
        }
        public static void DISPLAY_TWOCHS_cvi(byte[] data, uint len, uint gain,
            out double[] CH1, out double[] CH2)
        {
            // Both arrays get len / 4 elements, one per complete four-byte frame; len 40000 gives
            // 10000 each.
            CH1 = new double[len / 4];//宣告陣列尺寸
            CH2 = new double[len / 4];//宣告陣列尺寸

            string z, zz;
            double ZZ, CHC1, CHC2;
            for (uint i = 0; i < (len / 4); i++)
            {
                z = Convert.ToString(data[4 * i], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[4 * i + 1], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC1 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC1 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH1[i] = CHC1;

                z = Convert.ToString(data[4 * i + 2], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[4 * i + 3], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC2 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC2 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH2[i] = CHC2;
            }
        }
        public static void DISPLAY_THREECHS_cvi(byte[] data, uint len, uint gain,
            out double[] CH1, out double[] CH2, out double[] CH3)
        {
            // Each of the three arrays gets len / 6 elements; len 100 gives 16, and the last four
            // bytes are not decoded.
            CH1 = new double[len / 6];//宣告陣列尺寸
            CH2 = new double[len / 6];//宣告陣列尺寸
            CH3 = new double[len / 6];//宣告陣列尺寸

            string z, zz;
            double ZZ, CHC1, CHC2, CHC3;
            for (uint i = 0; i < (len / 6); i++)
            {
                z = Convert.ToString(data[6 * i], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[6 * i + 1], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC1 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC1 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH1[i] = CHC1;

                z = Convert.ToString(data[6 * i + 2], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[6 * i + 3], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC2 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC2 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH2[i] = CHC2;

                z = Convert.ToString(data[6 * i + 4], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[6 * i + 5], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC3 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC3 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH3[i] = CHC3;
            }
        }
        public static void DISPLAY_EIGHTCHS_cvi(byte[] data, uint len, uint gain,
           out double[] CH1, out double[] CH2, out double[] CH3, out double[] CH4,
           out double[] CH5, out double[] CH6, out double[] CH7, out double[] CH8)
        {
            // All eight arrays are sized len / 16, one entry per complete frame; len 1000 gives
            // 62, with the last eight bytes unread.
            CH1 = new double[len / 16];//宣告陣列尺寸
            CH2 = new double[len / 16];//宣告陣列尺寸
            CH3 = new double[len / 16];//宣告陣列尺寸
            CH4 = new double[len / 16];//宣告陣列尺寸
            CH5 = new double[len / 16];//宣告陣列尺寸
            CH6 = new double[len / 16];//宣告陣列尺寸
            CH7 = new double[len / 16];//宣告陣列尺寸
            CH8 = new double[len / 16];//宣告陣列尺寸

            string z, zz;
            double ZZ, CHC1, CHC2, CHC3, CHC4, CHC5, CHC6,
                CHC7, CHC8;
            // The frame layout matches DISPLAY_EIGHTCHS: channel k is built from bytes 16i +
            // 2(k−1) and 16i + 2(k−1) + 1.
            for (uint i = 0; i < (len / 16); i++)
            {
                z = Convert.ToString(data[16 * i], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 1], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC1 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC1 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH1[i] = CHC1;

                z = Convert.ToString(data[16 * i + 2], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 3], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC2 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC2 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH2[i] = CHC2;

                z = Convert.ToString(data[16 * i + 4], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 5], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC3 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC3 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH3[i] = CHC3;

                z = Convert.ToString(data[16 * i + 6], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 7], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC4 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC4 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH4[i] = CHC4;

                z = Convert.ToString(data[16 * i + 8], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 9], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC5 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC5 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH5[i] = CHC5;

                z = Convert.ToString(data[16 * i + 10], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 11], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC6 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC6 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH6[i] = CHC6;

                z = Convert.ToString(data[16 * i + 12], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 13], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC7 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC7 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH7[i] = CHC7;

                z = Convert.ToString(data[16 * i + 14], 16); if (z.Length == 1) { z = "0" + z; }
                zz = Convert.ToString(data[16 * i + 15], 16); if (zz.Length == 1) { zz = "0" + zz; }
                zz = "0x" + z + zz;
                ZZ = Convert.ToUInt32(zz, 16);
                if (ZZ <= 32768)
                {
                    CHC8 = (ZZ / 32768) * gain;
                }
                else
                {
                    CHC8 = ((65535 - ZZ) / 32768) * (-1) * gain;
                }
                CH8[i] = CHC8;
            }
        }

        /// <summary>
        /// Produces the same bytes, len and gain as SINGLE_EIGHTCHS, but allocates cmddata first
        /// and writes it index by index instead of using an array initializer.
        /// </summary>
        public static void SINGLE_EIGHTCHS_cvi(String Sample, String Range, out  Byte[] cmddata, out uint len, out uint gain)
        {
            byte x, y;
            byte z = 0x00;
            byte aa = 0x88;//單一類比輸入
            byte ab = 0x00;
            byte ac = 0x00;

            // cmddata is an out parameter, so it must be assigned before its elements can be
            // written; allocating it here makes the later index stores legal.
            cmddata = new byte[8];

            switch (Sample)
            {
                case "1": y = 0x00; len = 1; break;
                case "2": y = 0x01; len = 1; break;
                case "4": y = 0x02; len = 1; break;
                case "8": y = 0x03; len = 1; break;
                case "16": y = 0x04; len = 1; break;
                case "32": y = 0x05; len = 1; break;
                case "64": y = 0x06; len = 1; break;
                default: y = 0x00; len = 1; break;
            }
            // gain is 20 or 10 here, as in SINGLE_EIGHTCHS, rather than the 10 or 5 of the other
            // builders.
            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 20; break;
                case "-5 - +5": x = 0x01; gain = 10; break;
                default: x = 0x00; gain = 20; break;
            }


            // Indices 0 and 7 hold the 0xAA and 0xBB bytes, and 1 to 6 follow the same x, y, z,
            // aa, ab, ac order as the initializer-based builders.
            cmddata[0] = 0xAA;
            cmddata[1] = x;
            cmddata[2] = y;
            cmddata[3] = z;
            cmddata[4] = aa;
            cmddata[5] = ab;
            cmddata[6] = ac;
            cmddata[7] = 0xBB;
        }
        /// <summary>
        /// Same output as SINGLE_ONECHS, including the 1-based channel number in ab and len 2,
        /// built by indexed writes into a newly allocated array.
        /// </summary>
        public static void SINGLE_ONECHS_cvi(String Sample, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain)
        {
            byte x, y;
            byte z = 0x00;
            byte aa = 0x11;//單一類比輸入
            byte ab;
            byte ac = 0x00;

            cmddata = new byte[8];

            switch (Sample)
            {
                case "1": y = 0x00; len = 2; break;
                case "2": y = 0x01; len = 2; break;
                case "4": y = 0x02; len = 2; break;
                case "8": y = 0x03; len = 2; break;
                case "16": y = 0x04; len = 2; break;
                case "32": y = 0x05; len = 2; break;
                case "64": y = 0x06; len = 2; break;
                default: y = 0x00; len = 2; break;
            }
            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }
            // Channel text maps to 1–8, and unknown text gives 1, as in SINGLE_ONECHS.
            switch (Channel)
            {
                case "Ai1-G": ab = 0x01; break;
                case "Ai2-G": ab = 0x02; break;
                case "Ai3-G": ab = 0x03; break;
                case "Ai4-G": ab = 0x04; break;
                case "Ai5-G": ab = 0x05; break;
                case "Ai6-G": ab = 0x06; break;
                case "Ai7-G": ab = 0x07; break;
                case "Ai8-G": ab = 0x08; break;
                default: ab = 0x01; break;
            }


            cmddata[0] = 0xAA;
            cmddata[1] = x;
            cmddata[2] = y;
            cmddata[3] = z;
            cmddata[4] = aa;
            cmddata[5] = ab;
            cmddata[6] = ac;
            cmddata[7] = 0xBB;
        }
        /// <summary>
        /// Indexed-write counterpart of ANYONECHS_A1_A8. It uses the same Ai1–Ai8 channel table,
        /// rate table from "100" to "140054.06" and range table, so equal inputs give the same
        /// buffer, len, gain and dt.
        /// </summary>
        public static void ANYONECHS_cvi(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;
            // The array is allocated before the switches so it exists on every path; each index is
            // written only after all codes are known.
            cmddata = new byte[8];

            switch (Channel)
            {
                case "Ai1-G": ab = 0x00; break;
                case "Ai2-G": ab = 0x01; break;
                case "Ai3-G": ab = 0x02; break;
                case "Ai4-G": ab = 0x03; break;
                case "Ai5-G": ab = 0x04; break;
                case "Ai6-G": ab = 0x05; break;
                case "Ai7-G": ab = 0x06; break;
                case "Ai8-G": ab = 0x07; break;
                default: ab = 0x00; break;
            }

            // Example: "5000" gives aa 0xD8, dt 0.0002 s and len 2000, the same as the non-cvi
            // builder.
            switch (SampleRated)
            {
                case "140054.06": aa = 0xDF; dt = (1 / 140054.06); len = 20000; break;
                case "100000": aa = 0xDE; dt = 0.00001; len = 20000; break;
                case "80000": aa = 0xDD; dt = 0.0000125; len = 20000; break;
                case "50000": aa = 0xDC; dt = 0.00002; len = 16000; break;
                case "20000": aa = 0xDB; dt = 0.00005; len = 8000; break;
                case "10000": aa = 0xDA; dt = 0.0001; len = 4000; break;
                case "8000": aa = 0xD9; dt = 0.000125; len = 2000; break;
                case "5000": aa = 0xD8; dt = 0.0002; len = 2000; break;
                case "2000": aa = 0xD7; dt = 0.0005; len = 1000; break;
                case "1000": aa = 0xD6; dt = 0.001; len = 400; break;
                case "800": aa = 0xD5; dt = 0.00125; len = 300; break;
                case "500": aa = 0xD4; dt = 0.002; len = 200; break;
                case "200": aa = 0xD3; dt = 0.005; len = 100; break;
                case "100": aa = 0xD2; dt = 0.01; len = 40; break;
                default: aa = 0x00; dt = (1 / 140054.06); len = 20000; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            cmddata[0] = 0xAA;
            cmddata[1] = x;
            cmddata[2] = y;
            cmddata[3] = z;
            cmddata[4] = aa;
            cmddata[5] = ab;
            cmddata[6] = ac;
            cmddata[7] = 0xBB;

        }
        /// <summary>
        /// Same tables as TWOCHS, built by indexed writes; an unrecognized rate still yields aa 0,
        /// dt 1 and len 0.
        /// </summary>
        public static void TWOCHS_cvi(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;
            cmddata = new byte[8];

            switch (Channel)
            {
                case "Ai1-G Ai2-G": ab = 0x00; break;

                default: ab = 0x00; break;
            }

            // Example: "800" gives aa 0xC5, dt 0.00125 s and len 600, which DISPLAY_TWOCHS_cvi
            // would split into two arrays of 150.
            switch (SampleRated)
            {
                case "100000": aa = 0xCE; dt = 0.00001; len = 40000; break;
                case "80000": aa = 0xCD; dt = 0.0000125; len = 40000; break;
                case "50000": aa = 0xCC; dt = 0.00002; len = 32000; break;
                case "20000": aa = 0xCB; dt = 0.00005; len = 16000; break;
                case "10000": aa = 0xCA; dt = 0.0001; len = 8000; break;
                case "8000": aa = 0xC9; dt = 0.000125; len = 4000; break;
                case "5000": aa = 0xC8; dt = 0.0002; len = 4000; break;
                case "2000": aa = 0xC7; dt = 0.0005; len = 2000; break;
                case "1000": aa = 0xC6; dt = 0.001; len = 800; break;
                case "800": aa = 0xC5; dt = 0.00125; len = 600; break;
                case "500": aa = 0xC4; dt = 0.002; len = 400; break;
                case "200": aa = 0xC3; dt = 0.005; len = 200; break;
                case "100": aa = 0xC2; dt = 0.01; len = 80; break;
                default: aa = 0x00; dt = 1; len = 0; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            cmddata[0] = 0xAA;
            cmddata[1] = x;
            cmddata[2] = y;
            cmddata[3] = z;
            cmddata[4] = aa;
            cmddata[5] = ab;
            cmddata[6] = ac;
            cmddata[7] = 0xBB;
        }
        /// <summary>
        /// Same tables as THREECHS, including the "40000", "4000" and "400" rates, written into
        /// cmddata by index.
        /// </summary>
        public static void THREECHS_cvi(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;
            cmddata = new byte[8];

            switch (Channel)
            {
                case "Ai1-G Ai2-G Ai3-G": ab = 0x00; break;

                default: ab = 0x00; break;
            }

            // Example: "400" gives aa 0xB3, dt 0.0025 s and len 600, which is 100 samples per
            // channel at six bytes per frame.
            switch (SampleRated)
            {
                case "80000": aa = 0xBF; dt = 0.0000125; len = 60000; break;
                case "50000": aa = 0xBE; dt = 0.00002; len = 48000; break;
                case "40000": aa = 0xBD; dt = 0.000025; len = 48000; break;
                case "20000": aa = 0xBC; dt = 0.00005; len = 24000; break;
                case "10000": aa = 0xBB; dt = 0.0001; len = 12000; break;
                case "8000": aa = 0xBA; dt = 0.000125; len = 6000; break;
                case "5000": aa = 0xB9; dt = 0.0002; len = 4800; break;
                case "4000": aa = 0xB8; dt = 0.00025; len = 3600; break;
                case "2000": aa = 0xB7; dt = 0.0005; len = 3000; break;
                case "1000": aa = 0xB6; dt = 0.001; len = 1200; break;
                case "800": aa = 0xB5; dt = 0.00125; len = 900; break;
                case "500": aa = 0xB4; dt = 0.002; len = 600; break;
                case "400": aa = 0xB3; dt = 0.0025; len = 600; break;
                case "200": aa = 0xB2; dt = 0.005; len = 300; break;
                case "100": aa = 0xB1; dt = 0.01; len = 120; break;
                default: aa = 0x00; dt = 0.000125; len = 60000; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            cmddata[0] = 0xAA;
            cmddata[1] = x;
            cmddata[2] = y;
            cmddata[3] = z;
            cmddata[4] = aa;
            cmddata[5] = ab;
            cmddata[6] = ac;
            cmddata[7] = 0xBB;
        }
        /// <summary>
        /// Same tables as EIGHTCHS, with cmddata allocated up front and filled by index.
        /// </summary>
        public static void EIGHTCHS_cvi(String SampleRated, String Range, String Channel, out  Byte[] cmddata, out uint len, out uint gain, out double dt)
        {
            byte x;
            byte y = 0x00;
            byte z = 0x00;
            byte aa, ab;
            byte ac = 0x00;

            cmddata = new byte[8];

            switch (Channel)
            {
                case "Ai1-G Ai2-G Ai3-G Ai4-G Ai5-G Ai6-G Ai7-G Ai8-G": ab = 0x00; break;

                default: ab = 0x00; break;
            }

            // Example: "200" gives aa 0xE5, dt 0.005 s and len 640. At sixteen bytes per frame
            // that is 40 samples per channel, or 0.2 s of data.
            switch (SampleRated)
            {
                case "25000": aa = 0xEF; dt = 0.00004; len = 80000; break;
                case "20000": aa = 0xEE; dt = 0.00005; len = 64000; break;
                case "15000": aa = 0xED; dt = 0.00006666666666666667; len = 48000; break;
                case "10000": aa = 0xEC; dt = 0.0001; len = 32000; break;
                case "8000": aa = 0xEB; dt = 0.000125; len = 16000; break;
                case "5000": aa = 0xEA; dt = 0.0002; len = 12800; break;
                case "2000": aa = 0xE9; dt = 0.0005; len = 6400; break;
                case "1000": aa = 0xE8; dt = 0.001; len = 3200; break;
                case "800": aa = 0xE7; dt = 0.00125; len = 1600; break;
                case "500": aa = 0xE6; dt = 0.002; len = 1280; break;
                case "200": aa = 0xE5; dt = 0.005; len = 640; break;
                case "100": aa = 0xE4; dt = 0.01; len = 320; break;
                default: aa = 0x00; dt = 0.000125; len = 16000; break;
            }

            switch (Range)
            {
                case "-10 - +10": x = 0x00; gain = 10; break;
                case "-5 - +5": x = 0x01; gain = 5; break;
                default: x = 0x00; gain = 10; break;
            }

            cmddata[0] = 0xAA;
            cmddata[1] = x;
            cmddata[2] = y;
            cmddata[3] = z;
            cmddata[4] = aa;
            cmddata[5] = ab;
            cmddata[6] = ac;
            cmddata[7] = 0xBB;
        }
        /// <summary>
        /// Returns the same frame as STOP, AA 00 00 00 00 00 00 BB, with every payload byte zero.
        /// </summary>
        public static void STOP_cvi(out  Byte[] cmddata)
        {
            // The array is allocated first because indexed writes need an assigned out parameter.
            // new byte[8] starts zeroed, so only the writes to indices 0 and 7 change its
            // contents.
            cmddata = new byte[8];
            byte x = 0x00;
            byte y = 0x00;
            byte z = 0x00;
            byte aa = 0x00;
            byte ab = 0x00;
            byte ac = 0x00;

            cmddata[0] = 0xAA;
            cmddata[1] = x;
            cmddata[2] = y;
            cmddata[3] = z;
            cmddata[4] = aa;
            cmddata[5] = ab;
            cmddata[6] = ac;
            cmddata[7] = 0xBB;
        }


    }
}
