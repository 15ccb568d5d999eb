/*
 * Builds eight-byte command frames and decodes sample bytes into scaled doubles. Every frame
 * starts with 0xAA at byte 0 and ends with 0xBB at byte 7, with six setting bytes between them.
 * The builder methods turn exact strings for rate, range, channel or output state into byte codes
 * through switch tables, and any unmatched string falls back to a default. The streaming builders
 * also return len, gain and dt. The DISPLAY methods take a len and gain of that kind and walk the
 * buffer in scans of 2, 4, 6 or 16 bytes, one big-endian 16-bit word per channel, writing into
 * arrays the caller supplies.
 */
using System;

namespace USB_DAQ_ADV8
{
    /// <summary>
    /// Holds no state. Every member is a static method that returns its frame, counts and factors
    /// through out parameters, or, for the DISPLAY methods, by writing into the arrays passed in,
    /// so within this class the calls need no particular order.
    /// </summary>
    public class commandClass
    {
        /// <summary>
        /// Builds an eight-channel frame in which only the rate code in byte 2 and the range in
        /// byte 1 vary. NUM is always 1 here. An unknown range string sends the ±10 code with gain
        /// 10, as the other builders do.
        /// </summary>
        static public void SINGLE_EIGHTCHS(string Sample, string Range, out byte[] cmddata, out UInt32 NUM, out UInt32 gain)
        {

            byte cmd_1;
            byte cmd_2;
            byte cmd_3 = 0x00;
            // Byte 4 is fixed at 0x88 here. Across the builders byte 4 takes a separate value or
            // range of values in each one: 0x11, 0x97, 0x98 and 0x99 for the fixed frames, and
            // 0xB1 to 0xFF for the streaming rate tables, which do not overlap. The only shared
            // value is 0x00, used by STOP and by the unmatched-rate defaults.
            byte cmd_4 = 0x88;
            byte cmd_5 = 0x00;
            byte cmd_6 = 0x00;
            // Sample must be one of seven exact strings, and each code is the base-2 log of the
            // string's number: "16" gives 0x04 and "64" gives 0x06. Anything else, null included,
            // takes the default and sends the same code as "1".
            switch (Sample)
            {
                case "1": cmd_2 = 0x00; NUM = 1; break;
                case "2": cmd_2 = 0x01; NUM = 1; break;
                case "4": cmd_2 = 0x02; NUM = 1; break;
                case "8": cmd_2 = 0x03; NUM = 1; break;
                case "16": cmd_2 = 0x04; NUM = 1; break;
                case "32": cmd_2 = 0x05; NUM = 1; break;
                case "64": cmd_2 = 0x06; NUM = 1; break;
                default: cmd_2 = 0x00; NUM = 1; break;
            }
            // Matching is exact and case-sensitive on the whole string, spaces included, so "-10
            // to +10" or a trailing space falls to the default. The decoders multiply each
            // normalised sample by the returned gain, so "-5 - +5" halves every decoded value
            // compared with the ±10 setting.
            switch (Range)
            {
                case "-10 - +10": cmd_1 = 0x00; gain = 10; break;
                case "-5 - +5": cmd_1 = 0x01; gain = 5; break;
                default: cmd_1 = 0x00; gain = 10; break;
            }
            // Bytes 1 to 6 go out in order from cmd_1 to cmd_6. With "-5 - +5" and "8" the frame
            // is AA 01 03 00 88 00 00 BB.
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;

        }

        /// <summary>
        /// Builds a frame for one channel chosen by name. Byte 2 and byte 1 carry the same seven
        /// Sample codes and the same range code as SINGLE_EIGHTCHS, byte 4 is 0x11 and byte 5 is
        /// the channel number. len comes back as 2 for every Sample value, which is one 16-bit word
        /// for DISPLAY_ONECHS: its loop runs len / 2 = 1 time.
        /// </summary>
        static public void SINGLE_ONECHS(string Sample, string Range, string Channel, out byte[] cmddata, out UInt32 len, out UInt32 gain)
        {
            byte cmd_1;
            byte cmd_2;
            byte cmd_3 = 0x00;
            byte cmd_4 = 0x11;
            byte cmd_5;
            byte cmd_6 = 0x00;
            switch (Sample)
            {
                case "1": cmd_2 = 0x00; len = 2; break;
                case "2": cmd_2 = 0x01; len = 2; break;
                case "4": cmd_2 = 0x02; len = 2; break;
                case "8": cmd_2 = 0x03; len = 2; break;
                case "16": cmd_2 = 0x04; len = 2; break;
                case "32": cmd_2 = 0x05; len = 2; break;
                case "64": cmd_2 = 0x06; len = 2; break;
                default: cmd_2 = 0x00; len = 2; break;
            }
            switch (Range)
            {
                case "-10 - +10": cmd_1 = 0x00; gain = 10; break;
                case "-5 - +5": cmd_1 = 0x01; gain = 5; break;
                default: cmd_1 = 0x00; gain = 10; break;
            }
            // Channel numbers here start at 1, so "Ai3-G" sends 0x03, while ANYONECHS numbers the
            // same names from 0 and would send 0x02. An unknown name sends 0x01, the same as
            // "Ai1-G".
            switch (Channel)
            {
                case "Ai1-G": cmd_5 = 0x01; break;
                case "Ai2-G": cmd_5 = 0x02; break;
                case "Ai3-G": cmd_5 = 0x03; break;
                case "Ai4-G": cmd_5 = 0x04; break;
                case "Ai5-G": cmd_5 = 0x05; break;
                case "Ai6-G": cmd_5 = 0x06; break;
                case "Ai7-G": cmd_5 = 0x07; break;
                case "Ai8-G": cmd_5 = 0x08; break;
                default: cmd_5 = 0x01; break;
            }
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;
        }

        /// <summary>
        /// Builds a streaming frame for one channel picked from eight. Byte 4 holds a rate code
        /// from 0xD2 to 0xDF and byte 5 the zero-based channel index, while bytes 2, 3 and 6 stay
        /// zero. It also returns len, which is even in every case so DISPLAY_ONECHS can split it
        /// into 2-byte samples, gain for scaling, and dt, the spacing between samples.
        /// </summary>
        static public void ANYONECHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out UInt32 len, out UInt32 gain, out double dt)
        {
            byte cmd_1;
            byte cmd_2 = 0x00;
            byte cmd_3 = 0x00;
            byte cmd_4;
            byte cmd_5;
            byte cmd_6 = 0x00;
            // Numbering here is zero-based: "Ai1-G" is 0x00 and "Ai8-G" is 0x07. An unknown name
            // also gives 0x00, so in the frame it cannot be told apart from Ai1-G.
            switch (Channel)
            {
                case "Ai1-G": cmd_5 = 0x00; break;
                case "Ai2-G": cmd_5 = 0x01; break;
                case "Ai3-G": cmd_5 = 0x02; break;
                case "Ai4-G": cmd_5 = 0x03; break;
                case "Ai5-G": cmd_5 = 0x04; break;
                case "Ai6-G": cmd_5 = 0x05; break;
                case "Ai7-G": cmd_5 = 0x06; break;
                case "Ai8-G": cmd_5 = 0x07; break;
                default: cmd_5 = 0x00; break;

            }
            // The code rises by one per table step, from "100" at 0xD2 up to "140054.06" at 0xDF.
            // dt is 1000.0 / rate / 1000, which equals 1 / rate, so "50000" gives 0.00002. len
            // grows with the rate and tops out at 20000 for the three fastest entries; "50000"
            // gives 16000 bytes, which is 8000 samples of 2 bytes.
            switch (SampleRated)
            {
                // The top rate must be passed as the exact text "140054.06". "140054", or a
                // comma-decimal "140054,06", matches nothing and takes the default.
                case "140054.06": cmd_4 = 0xDF; dt = (1 * 1000.0 / 140054.06 / 1000); len = 20000; break;
                case "100000": cmd_4 = 0xDE; dt = (1 * 1000.0 / 100000 / 1000); len = 20000; break;
                case "80000": cmd_4 = 0xDD; dt = (1 * 1000.0 / 80000 / 1000); len = 20000; break;
                case "50000": cmd_4 = 0xDC; dt = (1 * 1000.0 / 50000 / 1000); len = 16000; break;
                case "20000": cmd_4 = 0xDB; dt = (1 * 1000.0 / 20000 / 1000); len = 8000; break;
                case "10000": cmd_4 = 0xDA; dt = (1 * 1000.0 / 10000 / 1000); len = 4000; break;
                case "8000": cmd_4 = 0xD9; dt = (1 * 1000.0 / 8000 / 1000); len = 2000; break;
                case "5000": cmd_4 = 0xD8; dt = (1 * 1000.0 / 5000 / 1000); len = 2000; break;
                case "2000": cmd_4 = 0xD7; dt = (1 * 1000.0 / 2000 / 1000); len = 1000; break;
                case "1000": cmd_4 = 0xD6; dt = (1 * 1000.0 / 1000 / 1000); len = 400; break;
                case "800": cmd_4 = 0xD5; dt = (1 * 1000.0 / 800 / 1000); len = 300; break;
                case "500": cmd_4 = 0xD4; dt = (1 * 1000.0 / 500 / 1000); len = 200; break;
                case "200": cmd_4 = 0xD3; dt = (1 * 1000.0 / 200 / 1000); len = 100; break;
                case "100": cmd_4 = 0xD2; dt = (1 * 1000.0 / 100 / 1000); len = 40; break;
                // An unmatched rate, null included, puts 0x00 in byte 4, a value outside the 0xD2
                // to 0xDF table. dt and len take the same values as "140054.06": 20000 bytes
                // spaced about 0.00000714 apart.
                default: cmd_4 = 0x00; dt = (1 * 1000.0 / 140054.06 / 1000); len = 20000; break;
            }
            switch (Range)
            {
                case "-10 - +10": cmd_1 = 0x00; gain = 10; break;
                case "-5 - +5": cmd_1 = 0x01; gain = 5; break;
                default: cmd_1 = 0x00; gain = 10; break;
            }
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;

        }

        /// <summary>
        /// Same layout as ANYONECHS but with its own rate table, 0xF2 to 0xFF, whose fastest entry
        /// is "200000" instead of "140054.06". Every branch of the Channel switch gives 0x00, so
        /// byte 5 is zero whatever name is passed.
        /// </summary>
        static public void ONECHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out UInt32 len, out UInt32 gain, out double dt)
        {
            byte cmd_1;
            byte cmd_2 = 0x00;
            byte cmd_3 = 0x00;
            byte cmd_4;
            byte cmd_5;
            byte cmd_6 = 0x00;
            switch (Channel)
            {
                case "Ai1-G": cmd_5 = 0x00; break;
                default: cmd_5 = 0x00; break;

            }
            switch (SampleRated)
            {
                // Below "200000" every len matches the ANYONECHS entry for the same rate. "200000"
                // also gets 20000, which is 10000 samples spaced dt = 0.000005 apart, 0.05 in
                // total.
                case "200000": cmd_4 = 0xFF; dt = (1 * 1000.0 / 200000 / 1000); len = 20000; break;
                case "100000": cmd_4 = 0xFE; dt = (1 * 1000.0 / 100000 / 1000); len = 20000; break;
                case "80000": cmd_4 = 0xFD; dt = (1 * 1000.0 / 80000 / 1000); len = 20000; break;
                case "50000": cmd_4 = 0xFC; dt = (1 * 1000.0 / 50000 / 1000); len = 16000; break;
                case "20000": cmd_4 = 0xFB; dt = (1 * 1000.0 / 20000 / 1000); len = 8000; break;
                case "10000": cmd_4 = 0xFA; dt = (1 * 1000.0 / 10000 / 1000); len = 4000; break;
                case "8000": cmd_4 = 0xF9; dt = (1 * 1000.0 / 8000 / 1000); len = 2000; break;
                case "5000": cmd_4 = 0xF8; dt = (1 * 1000.0 / 5000 / 1000); len = 2000; break;
                case "2000": cmd_4 = 0xF7; dt = (1 * 1000.0 / 2000 / 1000); len = 1000; break;
                case "1000": cmd_4 = 0xF6; dt = (1 * 1000.0 / 1000 / 1000); len = 400; break;
                case "800": cmd_4 = 0xF5; dt = (1 * 1000.0 / 800 / 1000); len = 300; break;
                case "500": cmd_4 = 0xF4; dt = (1 * 1000.0 / 500 / 1000); len = 200; break;
                case "200": cmd_4 = 0xF3; dt = (1 * 1000.0 / 200 / 1000); len = 100; break;
                case "100": cmd_4 = 0xF2; dt = (1 * 1000.0 / 100 / 1000); len = 40; break;
                // An unmatched rate returns dt = 1 and len = 0, so a DISPLAY_ONECHS loop given
                // that len decodes nothing.
                default: cmd_4 = 0x00; dt = 1; len = 0; break;
            }
            switch (Range)
            {
                case "-10 - +10": cmd_1 = 0x00; gain = 10; break;
                case "-5 - +5": cmd_1 = 0x01; gain = 5; break;
                default: cmd_1 = 0x00; gain = 10; break;
            }
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;

        }

        /// <summary>
        /// Builds a two-channel streaming frame with rate codes 0xC2 to 0xCE in byte 4 and byte 5
        /// always 0x00 whatever Channel holds. The table has no "200000" entry. Every len is twice
        /// the ONECHS value for the same rate, for example 40000 against 20000 at "100000". With 4
        /// bytes per scan in DISPLAY_TWOCHS, each channel therefore gets the same 10000 samples one
        /// channel would.
        /// </summary>
        static public void TWOCHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out UInt32 len, out UInt32 gain, out double dt)
        {
            byte cmd_1;
            byte cmd_2 = 0x00;
            byte cmd_3 = 0x00;
            byte cmd_4;
            byte cmd_5;
            byte cmd_6 = 0x00;
            switch (Channel)
            {
                case "Ai1-G Ai2-G": cmd_5 = 0x00; break;
                default: cmd_5 = 0x00; break;

            }
            switch (SampleRated)
            {
                case "100000": cmd_4 = 0xCE; dt = (1 * 1000.0 / 100000 / 1000); len = 40000; break;
                case "80000": cmd_4 = 0xCD; dt = (1 * 1000.0 / 80000 / 1000); len = 40000; break;
                case "50000": cmd_4 = 0xCC; dt = (1 * 1000.0 / 50000 / 1000); len = 32000; break;
                case "20000": cmd_4 = 0xCB; dt = (1 * 1000.0 / 20000 / 1000); len = 16000; break;
                case "10000": cmd_4 = 0xCA; dt = (1 * 1000.0 / 10000 / 1000); len = 8000; break;
                case "8000": cmd_4 = 0xC9; dt = (1 * 1000.0 / 8000 / 1000); len = 4000; break;
                case "5000": cmd_4 = 0xC8; dt = (1 * 1000.0 / 5000 / 1000); len = 4000; break;
                case "2000": cmd_4 = 0xC7; dt = (1 * 1000.0 / 2000 / 1000); len = 2000; break;
                case "1000": cmd_4 = 0xC6; dt = (1 * 1000.0 / 1000 / 1000); len = 800; break;
                case "800": cmd_4 = 0xC5; dt = (1 * 1000.0 / 800 / 1000); len = 600; break;
                case "500": cmd_4 = 0xC4; dt = (1 * 1000.0 / 500 / 1000); len = 400; break;
                case "200": cmd_4 = 0xC3; dt = (1 * 1000.0 / 200 / 1000); len = 200; break;
                case "100": cmd_4 = 0xC2; dt = (1 * 1000.0 / 100 / 1000); len = 80; break;
                // An unmatched rate gives dt = 1, len = 0 and 0x00 in byte 4, the same fallback as
                // ONECHS.
                default: cmd_4 = 0x00; dt = 1; len = 0; break;
            }
            switch (Range)
            {
                case "-10 - +10": cmd_1 = 0x00; gain = 10; break;
                case "-5 - +5": cmd_1 = 0x01; gain = 5; break;
                default: cmd_1 = 0x00; gain = 10; break;
            }
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;
        }

        /// <summary>
        /// Builds a three-channel streaming frame with rate codes 0xB1 to 0xBF and byte 5 always
        /// zero. Its table adds "40000", "4000" and "400", which no other builder has, and has no
        /// "100000". Every len divides by 6 for DISPLAY_THREECHS: "80000" gives 60000 bytes, which
        /// is 10000 scans, and "800" gives 900 bytes, which is 150 scans.
        /// </summary>
        static public void THREECHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out UInt32 len, out UInt32 gain, out double dt)
        {
            byte cmd_1;
            byte cmd_2 = 0x00;
            byte cmd_3 = 0x00;
            byte cmd_4;
            byte cmd_5;
            byte cmd_6 = 0x00;
            switch (Channel)
            {
                case "Ai1-G Ai2-G Ai3-G": cmd_5 = 0x00; break;
                default: cmd_5 = 0x00; break;

            }
            switch (SampleRated)
            {
                case "80000": cmd_4 = 0xBF; dt = (1 * 1000.0 / 80000 / 1000); len = 60000; break;
                case "50000": cmd_4 = 0xBE; dt = (1 * 1000.0 / 50000 / 1000); len = 48000; break;
                case "40000": cmd_4 = 0xBD; dt = (1 * 1000.0 / 40000 / 1000); len = 48000; break;
                case "20000": cmd_4 = 0xBC; dt = (1 * 1000.0 / 20000 / 1000); len = 24000; break;
                case "10000": cmd_4 = 0xBB; dt = (1 * 1000.0 / 10000 / 1000); len = 12000; break;
                case "8000": cmd_4 = 0xBA; dt = (1 * 1000.0 / 8000 / 1000); len = 6000; break;
                case "5000": cmd_4 = 0xB9; dt = (1 * 1000.0 / 5000 / 1000); len = 4800; break;
                case "4000": cmd_4 = 0xB8; dt = (1 * 1000.0 / 4000 / 1000); len = 3600; break;
                case "2000": cmd_4 = 0xB7; dt = (1 * 1000.0 / 2000 / 1000); len = 3000; break;
                case "1000": cmd_4 = 0xB6; dt = (1 * 1000.0 / 1000 / 1000); len = 1200; break;
                case "800": cmd_4 = 0xB5; dt = (1 * 1000.0 / 800 / 1000); len = 900; break;
                case "500": cmd_4 = 0xB4; dt = (1 * 1000.0 / 500 / 1000); len = 600; break;
                case "400": cmd_4 = 0xB3; dt = (1 * 1000.0 / 400 / 1000); len = 600; break;
                case "200": cmd_4 = 0xB2; dt = (1 * 1000.0 / 200 / 1000); len = 300; break;
                case "100": cmd_4 = 0xB1; dt = (1 * 1000.0 / 100 / 1000); len = 120; break;
                // Unlike ONECHS and TWOCHS, an unmatched rate here keeps the "80000" dt and a len
                // of 60000, while byte 4 is 0x00.
                default: cmd_4 = 0x00; dt = (1 * 1000.0 / 80000 / 1000); len = 60000; break;
            }
            switch (Range)
            {
                case "-10 - +10": cmd_1 = 0x00; gain = 10; break;
                case "-5 - +5": cmd_1 = 0x01; gain = 5; break;
                default: cmd_1 = 0x00; gain = 10; break;
            }
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;
        }

        /// <summary>
        /// Builds an eight-channel streaming frame with rate codes 0xE4 to 0xEF, a top rate of
        /// "25000", and byte 5 always zero. Every len divides by 16, the scan size DISPLAY_EIGHTCHS
        /// uses: "25000" gives 80000 bytes, which is 5000 scans, and "100" gives 320 bytes, which
        /// is 20 scans.
        /// </summary>
        static public void EIGHTCHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out UInt32 len, out UInt32 gain, out double dt)
        {
            byte cmd_1;
            byte cmd_2 = 0x00;
            byte cmd_3 = 0x00;
            byte cmd_4;
            byte cmd_5;
            byte cmd_6 = 0x00;
            switch (Channel)
            {
                case "Ai1-G Ai2-G Ai3-G Ai4-G Ai5-G Ai6-G Ai7-G Ai8-G": cmd_5 = 0x00; break;
                default: cmd_5 = 0x00; break;

            }
            switch (SampleRated)
            {
                case "25000": cmd_4 = 0xEF; dt = (1 * 1000.0 / 25000 / 1000); len = 80000; break;
                case "20000": cmd_4 = 0xEE; dt = (1 * 1000.0 / 20000 / 1000); len = 64000; break;
                case "15000": cmd_4 = 0xED; dt = (1 * 1000.0 / 15000 / 1000); len = 48000; break;
                case "10000": cmd_4 = 0xEC; dt = (1 * 1000.0 / 10000 / 1000); len = 32000; break;
                case "8000": cmd_4 = 0xEB; dt = (1 * 1000.0 / 8000 / 1000); len = 16000; break;
                case "5000": cmd_4 = 0xEA; dt = (1 * 1000.0 / 5000 / 1000); len = 12800; break;
                case "2000": cmd_4 = 0xE9; dt = (1 * 1000.0 / 2000 / 1000); len = 6400; break;
                case "1000": cmd_4 = 0xE8; dt = (1 * 1000.0 / 1000 / 1000); len = 3200; break;
                case "800": cmd_4 = 0xE7; dt = (1 * 1000.0 / 800 / 1000); len = 1600; break;
                case "500": cmd_4 = 0xE6; dt = (1 * 1000.0 / 500 / 1000); len = 1280; break;
                case "200": cmd_4 = 0xE5; dt = (1 * 1000.0 / 200 / 1000); len = 640; break;
                case "100": cmd_4 = 0xE4; dt = (1 * 1000.0 / 100 / 1000); len = 320; break;
                // An unmatched rate keeps the "25000" dt and len of 80000, with byte 4 at 0x00.
                default: cmd_4 = 0x00; dt = (1 * 1000.0 / 25000 / 1000); len = 80000; break;
            }
            switch (Range)
            {
                case "-10 - +10": cmd_1 = 0x00; gain = 10; break;
                case "-5 - +5": cmd_1 = 0x01; gain = 5; break;
                default: cmd_1 = 0x00; gain = 10; break;
            }
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;
        }

        /// <summary>
        /// Packs eight digital output levels into byte 3 of the frame. D1 to D4 form the low hex
        /// digit and D5 to D8 the high one. For example, D1 = 1, D3 = 1 and D8 = 1 give DO_L = 5,
        /// DO_H = 8, and a byte of 0x85.
        /// </summary>
        static public void DIO_OUT_8CH(out byte[] cmddata, UInt32 D1, UInt32 D2, UInt32 D3, UInt32 D4, UInt32 D5, UInt32 D6, UInt32 D7, UInt32 D8, out UInt32 len)
        {

            // len is 1 here, as in the other two DIO builders.
            len = 1;
            UInt32 DO_L;
            UInt32 DO_H;
            // For the packing to hold, each D must be 0 or 1, so that DO_L and DO_H each lie in 0
            // to 15 and print as one hex digit. A larger value carries into a second digit: D4 = 2
            // makes DO_L 16, the string "10", and shifts the whole result over by a nibble.
            DO_L = D1 + D2 * 2 + D3 * 4 + D4 * 8;
            DO_H = D5 + D6 * 2 + D7 * 4 + D8 * 8;
            // DO_H goes first in the string because it is the high nibble; swapping the two
            // strings would swap the line groups.
            string str = System.Convert.ToString(DO_H, 16);
            string str2 = System.Convert.ToString(DO_L, 16);
            str = "0x" + str + str2;
            // Convert.ToByte in base 16 accepts the "0x" prefix. When both parts are single digits
            // the result equals DO_H * 16 + DO_L. A DO_H of 16 or more yields three or more
            // digits, a value above 0xFF, and an OverflowException.
            byte cmd_3 = System.Convert.ToByte(str, 16);
            byte cmd_1 = 0x00;
            byte cmd_2 = 0x00;
            // Byte 4 is 0x98 for this frame; the line levels travel only in byte 3, and bytes 1,
            // 2, 5 and 6 stay zero.
            byte cmd_4 = 0x98;

            byte cmd_5 = 0x00;
            byte cmd_6 = 0x00;
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;
        }

        /// <summary>
        /// Builds a frame that sets one line. Byte 4 is 0x97, byte 5 is the line number 0 to 7 from
        /// "DIO0" to "DIO7", and byte 6 is the level. Byte 3 stays zero, so unlike DIO_OUT_8CH the
        /// other lines' levels are not part of this frame.
        /// </summary>
        static public void DIO_OUT_1CH(out byte[] cmddata, string Channel, string STATE, out UInt32 len)
        {
            len = 1;
            byte cmd_1 = 0x00;
            byte cmd_2 = 0x00;
            byte cmd_3 = 0x00;
            byte cmd_4 = 0x97;
            byte cmd_5;
            byte cmd_6;

            switch (Channel)
            {
                case "DIO0": cmd_5 = 0x00; break;
                case "DIO1": cmd_5 = 0x01; break;
                case "DIO2": cmd_5 = 0x02; break;
                case "DIO3": cmd_5 = 0x03; break;
                case "DIO4": cmd_5 = 0x04; break;
                case "DIO5": cmd_5 = 0x05; break;
                case "DIO6": cmd_5 = 0x06; break;
                case "DIO7": cmd_5 = 0x07; break;
                default: cmd_5 = 0x00; break;
            }
            // Only "1" yields a level of 1. Any other string, such as "high", "true" or null,
            // sends 0 just as "0" does.
            switch (STATE)
            {
                case "0": cmd_6 = 0x00; break;
                case "1": cmd_6 = 0x01; break;
                default: cmd_6 = 0x00; break;
            }
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;
        }

        /// <summary>
        /// Builds the read request for all eight lines, with 0x99 in byte 4 and every other setting
        /// byte zero, so the frame is always AA 00 00 00 99 00 00 BB. len comes back as 1.
        /// </summary>
        static public void DIO_IN_8CH(out byte[] cmddata, out UInt32 len)
        {

            len = 1;
            byte cmd_1 = 0x00;
            byte cmd_2 = 0x00;
            byte cmd_3 = 0x00;
            byte cmd_4 = 0x99;

            byte cmd_5 = 0x00;
            byte cmd_6 = 0x00;
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;
        }

        /// <summary>
        /// Builds a frame whose six setting bytes are all zero: AA 00 00 00 00 00 00 BB. ONECHS,
        /// TWOCHS, THREECHS and EIGHTCHS produce this same frame for an unmatched rate when byte 1
        /// is zero, which happens with a ±10 or unmatched range. ANYONECHS does too when its
        /// channel index is also zero.
        /// </summary>
        static public void STOP(out byte[] cmddata)
        {
            byte cmd_1 = 0x00;
            byte cmd_2 = 0x00;
            byte cmd_3 = 0x00;
            byte cmd_4 = 0x00;
            byte cmd_5 = 0x00;
            byte cmd_6 = 0x00;
            byte[] data = new byte[8]{ 0xAA,
                    cmd_1,
                    cmd_2,
                    cmd_3,
                    cmd_4,
                    cmd_5,
                    cmd_6,
                    0xBB };
            cmddata = data;
        }



        /// <summary>
        /// Decodes len bytes as consecutive 2-byte samples, high byte first, into CH1[0] through
        /// CH1[len / 2 - 1], scaled so that 32768 maps to +gain. data must hold at least that many
        /// whole pairs and CH1 at least len / 2 slots, or indexing throws IndexOutOfRangeException.
        /// CH1 is filled in place, and slots past len / 2 keep their old values.
        /// </summary>
        static public void DISPLAY_ONECHS(byte[] data, UInt32 len, UInt32 gain, double[] CH1)
        {
            string str_1;
            string str_2;
            double data_1;
            double value_1;
            // This is integer division: len = 7 gives 3 samples and skips the odd final byte,
            // while len = 0 or 1 gives none.
            for (UInt32 i = 0; i < (len / 2); i++)
            {
                // Each byte is rendered as hex and padded to two digits before the pair is joined.
                // The low byte's padding matters: bytes 0x12 and 0x03 give "0x1203" = 4611,
                // whereas unpadded they would read as "0x123" = 291.
                str_1 = System.Convert.ToString(data[2 * i], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[2 * i + 1], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                // ToUInt32 reads the four hex digits as an unsigned value from 0 to 65535. It is
                // stored as a double, so the divisions below are not integer divisions.
                data_1 = System.Convert.ToUInt32(str_2, 16);
                // Values up to and including 32768 read as positive. With gain 10, 0x4000 = 16384
                // gives 16384 / 32768 * 10 = 5, and exactly 32768 gives the full +10.
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    // Values above 32768 read as negative, measured down from 65535. With gain 10,
                    // 0xFFFF gives -0, which compares equal to 0; 0xC000 = 49152 gives -16383 /
                    // 32768 * 10 ≈ -4.9997; and 32769 gives the largest magnitude, about -9.9994.
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH1[i] = value_1;
            }
        }

        /// <summary>
        /// Applies the same word decoding and scaling as DISPLAY_ONECHS to interleaved 4-byte
        /// scans. Bytes 0 and 1 of each scan go to CH1 and bytes 2 and 3 to CH2, so scan i fills
        /// CH1[i] and CH2[i]. Both arrays need len / 4 slots.
        /// </summary>
        static public void DISPLAY_TWOCHS(byte[] data, UInt32 len, UInt32 gain, double[] CH1, double[] CH2)
        {
            string str_1;
            string str_2;
            double data_1;
            double value_1;
            // len = 40000 gives 10000 scans; a len that is not a multiple of 4 drops its last 1 to
            // 3 bytes.
            for (UInt32 i = 0; i < (len / 4); i++)
            {
                str_1 = System.Convert.ToString(data[4 * i], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[4 * i + 1], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH1[i] = value_1;
                // The second word of the scan sits at offsets 4i + 2 and 4i + 3, which for i = 2
                // are data[10] and data[11].
                str_1 = System.Convert.ToString(data[4 * i + 2], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[4 * i + 3], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH2[i] = value_1;
            }
        }

        /// <summary>
        /// Decodes three words per 6-byte scan, in channel order CH1, CH2, CH3, each as in
        /// DISPLAY_ONECHS. Each array must hold len / 6 values; a THREECHS len such as 900 gives
        /// 150.
        /// </summary>
        static public void DISPLAY_THREECHS(byte[] data, UInt32 len, UInt32 gain, double[] CH1, double[] CH2, double[] CH3)
        {
            string str_1;
            string str_2;
            double data_1;
            double value_1;
            // Bytes past the last whole scan are ignored: len = 20 gives 3 scans and skips 2
            // bytes.
            for (UInt32 i = 0; i < (len / 6); i++)
            {
                str_1 = System.Convert.ToString(data[6 * i], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[6 * i + 1], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH1[i] = value_1;
                // CH2's word sits at offsets 6i + 2 and 6i + 3, and CH3's at 6i + 4 and 6i + 5.
                // For i = 1 these are data[8] and data[9], then data[10] and data[11].
                str_1 = System.Convert.ToString(data[6 * i + 2], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[6 * i + 3], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH2[i] = value_1;
                str_1 = System.Convert.ToString(data[6 * i + 4], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[6 * i + 5], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH3[i] = value_1;
            }
        }

        /// <summary>
        /// Decodes eight words per 16-byte scan. Channel k (1 to 8) of scan i comes from data[16i +
        /// 2(k - 1)] and the byte after it, high byte first, and lands in CHk[i]. All eight arrays
        /// must hold len / 16 entries, and every word gets the same 32768 split and gain scaling as
        /// in the other decoders.
        /// </summary>
        static public void DISPLAY_EIGHTCHS(byte[] data, UInt32 len, UInt32 gain, double[] CH1, double[] CH2, double[] CH3, double[] CH4, double[] CH5, double[] CH6, double[] CH7, double[] CH8)
        {
            string str_1;
            string str_2;
            double data_1;
            double value_1;
            // len = 80000 gives 5000 scans; a len below 16 gives none.
            for (UInt32 i = 0; i < (len / 16); i++)
            {
                str_1 = System.Convert.ToString(data[16 * i], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[16 * i + 1], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH1[i] = value_1;
                str_1 = System.Convert.ToString(data[16 * i + 2], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[16 * i + 3], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH2[i] = value_1;
                str_1 = System.Convert.ToString(data[16 * i + 4], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[16 * i + 5], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH3[i] = value_1;
                str_1 = System.Convert.ToString(data[16 * i + 6], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[16 * i + 7], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH4[i] = value_1;
                // CH5 starts halfway through the scan, so for scan i = 2 it reads data[40] and
                // data[41].
                str_1 = System.Convert.ToString(data[16 * i + 8], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[16 * i + 9], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH5[i] = value_1;
                str_1 = System.Convert.ToString(data[16 * i + 10], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[16 * i + 11], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH6[i] = value_1;
                str_1 = System.Convert.ToString(data[16 * i + 12], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[16 * i + 13], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH7[i] = value_1;
                // CH8 takes the scan's last two bytes, 16i + 14 and 16i + 15, so scan i = 0 uses
                // data[0] through data[15] and the next scan starts at data[16].
                str_1 = System.Convert.ToString(data[16 * i + 14], 16);
                if (str_1.Length == 1)
                {
                    str_1 = "0" + str_1;
                }
                str_2 = System.Convert.ToString(data[16 * i + 15], 16);
                if (str_2.Length == 1)
                {
                    str_2 = "0" + str_2;
                }
                str_2 = "0x" + str_1 + str_2;
                data_1 = System.Convert.ToUInt32(str_2, 16);
                if (data_1 <= 32768)
                {
                    value_1 = data_1 / 32768 * gain;
                }
                else
                {
                    value_1 = (65535 - data_1) / 32768 * (-1) * gain;
                }
                CH8[i] = value_1;
            }
        }
    }
}
