/*
 * Builds 8-byte command arrays and converts received sample bytes into scaled voltages. Every
 * command array starts with 0xaa and ends with 0xbb. The acquisition builders turn exact option
 * strings into codes and also return a byte count `len` and a full-scale `gain`; the rate-table
 * builders add a sample interval `dt`. The DISPLAY methods take `len` and `gain` as inputs. For
 * example, TWOCHS at "100000" returns `len` 40000, which DISPLAY_TWOCHS splits into 10000 points
 * per channel. Unknown or null strings fall to a default branch instead of throwing. The `_cvi`
 * variants produce the same bytes and values but always allocate their output arrays themselves.
 */
using System;
namespace USB_DAQ_7606i
{
   /// <summary>
   /// Has only static methods and no fields, so no call depends on an earlier one and calls may
   /// come in any order or from several threads.
   /// </summary>
   public class commandClass
   {
      /// <summary>
      /// 八通道采集命令组和
      /// </summary>
      /// <param name="Sample">采样频率 1 ~ 64KHz</param>
      /// <param name="Range">数据输入范围 -10 ~ +10V    -5 ~ +5V</param>
      /// <param name="cmddata">返回命令打包8字节数组</param>
      /// <param name="len">返回接收数据长度, 单位byte</param>
      /// <param name="gain">数据增益，计算需要</param>
      public static void SINGLE_EIGHTCHS(string Sample, string Range, out byte[] cmddata, out uint len, out uint gain)
      {
         // This builder and SINGLE_ONECHS share one layout: range at index 1, sample code at index
         // 2, order at 3, opt at 4, and indexes 5 and 6 holding rv1/channel and rv2. The
         // rate-table builders further down put opt at index 3 and their rate code at index 4, so
         // the two families' frames are not interchangeable.
         byte range;  //数据输入范围
         byte samp;   //采样频率
         byte order = 0x00;
         // Index 4 carries 0x88 here, while SINGLE_ONECHS sends 0x11 at the same index.
         byte opt = 0x88;
         byte rv1 = 0x00;
         byte rv2 = 0x00;

         // Every branch sets `len` to 1, so only `samp` depends on Sample. The codes run from 0x00
         // to 0x06 as the text doubles from "1" to "64". Matching is exact and case-sensitive, so
         // "64k", " 64" or null fall to the default, which sends the same code as "1".
         switch (Sample)
         {
            case "1": samp = 0;   len = 1; break;//采样频率
            case "2": samp = 0x01;len = 1; break;
            case "4": samp = 0x02;len = 1; break;
            case "8": samp = 0x03;len = 1; break;
            case "16": samp = 0x04; len = 1; break;
            case "32": samp = 0x05; len = 1; break;
            case "64": samp = 0x06;len = 1; break;
            default: samp = 0x00; len = 1; break;
         }

         // Range must match "-10 - +10" or "-5 - +5" character for character, spaces included.
         // `gain` is the full-scale value the DISPLAY methods multiply by. With "-5 - +5", a raw
         // 16384 reads as 16384 / 32768 × 5 = 2.5 instead of 5.0.
         switch (Range)     //数据输入范围
         {
            case "-10 - +10": range = 0x00;gain=10; break;
            case "-5 - +5": range = 0x01;gain=5; break;
            // An unknown range sends the ±10 V code with its gain 10, as every other builder does.
            default: range = 0x00;gain=10; break;
         }

         // Index 1 carries the range code and index 2 the sample code. Reordering the literal
         // changes which value appears at each position of the frame.
         byte[] cmdd = new byte[8] { 0xaa, range,samp, order, opt, rv1, rv2, 0xbb };
         cmddata = cmdd;
      }

      /// <summary>
      /// 单通道采集命令组和
      /// </summary>
      /// <param name="Sample">采样频率 1 ~ 64KHz</param>
      /// <param name="Range">数据输入范围 -10 ~ +10V    -5 ~ +5V</param>
      /// <param name="Channel">输入通道 ，可选通道为：Ai1-G~Ai8-G</param>
      /// <param name="cmddata">返回命令打包8字节数组</param>
      /// <param name="len">返回接收数据长度, 单位byte</param>
      /// <param name="gain">数据增益，计算需要</param>
      public static void SINGLE_ONECHS(string Sample, string Range,string Channel ,out byte[] cmddata,out uint len,out uint gain)
      {
         byte range;  //数据输入范围
         byte samp;   //采样频率
         byte order = 0x00;
         byte opt = 0x11;  //单通道
         byte channel; //采样的通道
         byte rv2 = 0x00;

         // Every branch sets `len` to 2, twice the value SINGLE_EIGHTCHS returns. Passed to
         // DISPLAY_ONECHS, 2 bytes decode to exactly one sample (2 / 2 = 1).
         switch (Sample)
         {
            case "1": samp = 0x00; len = 2; break;
            case "2": samp = 0x01; len = 2; break;
            case "4": samp = 0x02; len = 2; break;
            case "8": samp = 0x03; len = 2; break;
            case "16": samp = 0x04; len = 2; break;
            case "32": samp = 0x05; len = 2; break;
            case "64": samp = 0x06; len = 2; break;
            default : samp = 0x00; len = 2; break;
         }
      
         switch (Range)
         {
            case "-10 - +10": range = 0x00;gain=10; break;
            case "-5 - +5": range = 0x01;gain=5; break;
            default: range = 0x00; gain = 10; break;
         }

         // Channel codes here are 1-based, Ai1-G→0x01 through Ai8-G→0x08. ANYONECHS sends 0x00 to
         // 0x07 for the same names. An unknown name or null selects 0x01.
         switch (Channel)
         {
            case "Ai1-G": channel = 0x01; break;
            case "Ai2-G": channel = 0x02; break;           
            case "Ai3-G": channel = 0x03; break;
            case "Ai4-G": channel = 0x04; break;
            case "Ai5-G": channel = 0x05; break;
            case "Ai6-G": channel = 0x06; break;
            case "Ai7-G": channel = 0x07; break;
            case "Ai8-G": channel = 0x08; break;          
            default: channel = 0x01; break;
         }
         // The channel code goes to index 5, where SINGLE_EIGHTCHS sends rv1 (zero).
         byte[] cmdd = new byte[8] { 0xaa, range, samp, order, opt, channel, rv2, 0xbb };
         cmddata = cmdd;
      }


      /// <summary>
      /// 任意通道采集命令组和
      /// </summary>
      /// <param name="SampleRated">采样频率 100Hz ~ 200KHz </param>
      /// <param name="Range">数据输入范围 -10~+10V -5~+5V</param>
      /// <param name="Channel">"Ai1-G","Ai2-G", "Ai3-G","Ai4-G", "Ai5-G","Ai6-G", "Ai7-G","Ai8-G"</param>
      /// <param name="cmddata">返回命令打包8字节数组</param>
      /// <param name="len">返回接收数据长度, 单位byte</param>
      /// <param name="gain">数据增益，计算需要</param>
      /// <param name="dt">每个采样点时间间隔</param>
      public static void ANYONECHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt)
      {
         // From here on the layout is: order at index 2, opt (always 0x00 in these builders) at 3,
         // the rate code at 4 and the channel code at 5. In the SINGLE_ frames, opt sits at index
         // 4.
         byte range;
         byte order = 0x00;
         byte opt = 0x00;
         byte ch;
         byte rate2;
         byte rv2 = 0x00;

         // Channel codes are zero-based here, Ai1-G→0x00 through Ai8-G→0x07. An unknown name or
         // null selects 0x00, the same code as Ai1-G.
         switch (Channel)  //模拟输入通道
         {
            case "Ai1-G": ch = 0x00; break;
            case "Ai2-G": ch = 0x01; break;
            case "Ai3-G": ch = 0x02; break;
            case "Ai4-G": ch = 0x03; break;
            case "Ai5-G": ch = 0x04; break;
            case "Ai6-G": ch = 0x05; break;
            case "Ai7-G": ch = 0x06; break;
            case "Ai8-G": ch = 0x07; break;
            default: ch = 0x00; break;
         }

         // Each row pairs a rate code with dt = 1 / rate and a byte count `len`. For "100000", dt
         // is 1/100000 = 0.00001 s and `len` is 20000 bytes. DISPLAY_ONECHS turns that into 10000
         // samples spanning 10000 × 0.00001 = 0.1 s. The first row's dt equals 1/140054.06 to the
         // digits shown. The codes count down by one from 0xDF to 0xD2 as the rate falls.
         switch (SampleRated)//每个通道上采样时间点的个数
         {
            case "140054.06": rate2 = 0xDF; dt = 0.000007140100044225779; len = 20000; break;
            case "100000": rate2 = 0xDE; dt = 0.00001000; len = 20000; break;
            case "80000": rate2 = 0xDD; dt = 0.00001250; len = 20000; break;
            case "50000": rate2 = 0xDC; dt = 0.00002000; len = 16000; break;
            case "20000": rate2 = 0xDB; dt = 0.00005000; len = 8000; break;
            case "10000": rate2 = 0xDA; dt = 0.00010000; len = 4000; break;
            case "8000": rate2 = 0xD9; dt = 0.00012500; len = 2000; break;
            case "5000": rate2 = 0xD8; dt = 0.00020000; len = 2000; break;
            case "2000": rate2 = 0xD7; dt = 0.00050000; len = 1000; break;
            case "1000": rate2 = 0xD6; dt = 0.00100000; len = 400; break;
            case "800": rate2 = 0xD5; dt = 0.00125000; len = 300; break;
            case "500": rate2 = 0xD4; dt = 0.00200000; len = 200; break;
            case "200": rate2 = 0xD3; dt = 0.00500000; len = 100; break;
            case "100": rate2 = 0xD2; dt = 0.01; len = 40; break;
            // An unmatched rate sends code 0x00 but still returns the dt and `len` of the
            // "140054.06" row. The timing returned then does not come from the code that is sent.
            default: rate2 = 0x00; dt = 0.000007140100044225779; len = 20000; break;
         }


         // Same range mapping as the other builders; only the two exact strings select a code
         // other than 0x00.
         switch (Range)            //电压范围
         {
            case "-10 - +10": range = 0x00;gain=10; break;
            case "-5 - +5": range = 0x01;gain=5; break;
            default:range = 0x00;gain=10; break;
         }
         // Index 4 holds the rate code and index 5 the zero-based channel; indexes 3 and 6 stay
         // zero.
         byte[] cmdd = new byte[8] { 0xaa, range, order, opt, rate2, ch, rv2, 0xbb };
         cmddata = cmdd;
      }

      /// <summary>
      /// 任意通道采集命令组和 serial number above 8 or high speed device USB 2.0 
      /// </summary>
      /// <param name="SampleRated">采样频率</param>
      /// <param name="Range">数据输入范围</param>
      /// <param name="Channel">输入通道</param>
      /// <param name="cmddata">返回命令打包8字节数组</param>
      /// <param name="len">返回接收数据长度, 单位byte</param>
      /// <param name="gain">数据增益，计算需要</param>
      /// <param name="dt">每个采样点时间间隔</param>
      public static void ONECHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt)
      {
         // Same layout as ANYONECHS, but the rate codes run from 0xFF to 0xF2. It adds a "200000"
         // row with dt 0.000005 = 1/200000 and has no "140054.06" row.
         byte range;
         byte order = 0x00;
         byte opt = 0x00;
         byte ch;
         byte rate2;
         byte rv2 = 0x00;

         // Both branches set `ch` to 0x00, so the Channel string has no effect on the frame.
         switch (Channel)  //模拟输入通道
         {
            case "Ai1-G": ch = 0x00; break;
            default: ch = 0x00; break;
         }

         // From "100000" down, dt and `len` match ANYONECHS row for row. For example, "8000" gives
         // dt 0.000125 and `len` 2000, which decodes to 1000 samples.
         switch (SampleRated)//每个通道上采样时间点的个数
         {
            case "200000": rate2 = 0xFF; dt = 0.000005; len = 20000; break;
            case "100000": rate2 = 0xFE; dt = 0.00001; len = 20000; break;
            case "80000": rate2 = 0xFD; dt = 0.00001250; len = 20000; break;
            case "50000": rate2 = 0xFC; dt = 0.00002000; len = 16000; break;
            case "20000": rate2 = 0xFB; dt = 0.00005000; len = 8000; break;
            case "10000": rate2 = 0xFA; dt = 0.00010000; len = 4000; break;
            case "8000": rate2 = 0xF9; dt = 0.00012500; len = 2000; break;
            case "5000": rate2 = 0xF8; dt = 0.00020000; len = 2000; break;
            case "2000": rate2 = 0xF7; dt = 0.00050000; len = 1000; break;
            case "1000": rate2 = 0xF6; dt = 0.00100000; len = 400; break;
            case "800": rate2 = 0xF5; dt = 0.00125000; len = 300; break;
            case "500": rate2 = 0xF4; dt = 0.00200000; len = 200; break;
            case "200": rate2 = 0xF3; dt = 0.00500000; len = 100; break;
            case "100": rate2 = 0xF2; dt = 0.01; len = 40; break;
            // An unmatched rate gives code 0x00, dt 1 and `len` 0, so any DISPLAY loop given that
            // `len` runs zero times. With the ±10 V range, the frame is byte for byte the one STOP
            // builds: aa 00 00 00 00 00 00 bb.
            default: rate2 = 0x00; dt = 1; len = 0; break;
         }


         switch (Range)            //电压范围
         {
            case "-10 - +10": range = 0x00;gain=10; break;
            case "-5 - +5": range = 0x01;gain=5; break;
            default: range = 0x00; gain = 10; break;
         }
         byte[] cmdd = new byte[8] { 0xaa, range, order, opt, rate2, ch, rv2, 0xbb };
         cmddata = cmdd;
      }

      /// <summary>
      /// 任意双通道采集命令组和 serial number above 8 or high speed device USB 2.0
      /// </summary>
      public static void TWOCHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt)
      {
         // Same layout as ONECHS with a two-channel rate table. The codes run from 0xCE to 0xC2,
         // and every `len` is exactly double the single-channel count at the same rate. This
         // matches DISPLAY_TWOCHS reading 4 bytes per point. There is no "200000" row.
         byte range;
         byte order = 0x00;
         byte opt = 0x00;
         byte rate2; //采样频率
         byte ch;     //通道数
         byte rv2 = 0x00;

         // Both branches give 0x00, so Channel does not alter the frame.
         switch (Channel)  //模拟输入通道
         {
            case "Ai1-G Ai2-G": ch = 0x00; break;
            default: ch = 0x00; break;
         }

         // For "100000", `len` 40000 / 4 gives 10000 points per channel in DISPLAY_TWOCHS, each
         // 0.00001 s apart, which is 0.1 s of signal.
         switch (SampleRated)//每个通道上采样时间点的个数
         {
            case "100000": rate2 = 0xCE; dt = 0.00001; len = 40000; break;
            case "80000": rate2 = 0xCD; dt = 0.00001250; len = 40000; break;
            // The doubled semicolon is an empty statement and changes nothing.
            case "50000": rate2 = 0xCC; dt = 0.00002000; len = 32000;; break;
            case "20000": rate2 = 0xCB; dt = 0.00005000; len = 16000; break;
            case "10000": rate2 = 0xCA; dt = 0.00010000; len = 8000; break;
            case "8000": rate2 = 0xC9; dt = 0.00012500; len = 4000; break;
            case "5000": rate2 = 0xC8; dt = 0.00020000; len = 4000; break;
            case "2000": rate2 = 0xC7; dt = 0.00050000; len = 2000; break;
            case "1000": rate2 = 0xC6; dt = 0.00100000; len = 800; break;
            case "800": rate2 = 0xC5; dt = 0.00125000; len = 600; break;
            case "500": rate2 = 0xC4; dt = 0.00200000; len = 400; break;
            case "200": rate2 = 0xC3; dt = 0.00500000; len = 200; break;
            case "100": rate2 = 0xC2; dt = 0.01; len = 80; break;
            // As in ONECHS, an unmatched rate returns `len` 0 and dt 1. With the ±10 V range, the
            // frame equals the STOP frame.
            default: rate2 = 0x00; dt = 1; len = 0; break;
         }


         switch (Range)            //电压范围
         {
            case "-10 - +10": range = 0x00;gain=10; break;
            case "-5 - +5": range = 0x01;gain=5; break;
            default: range = 0x00; gain = 10; break;
         }
         byte[] cmdd = new byte[8] { 0xaa, range, order, opt, rate2, ch, rv2, 0xbb };
         cmddata = cmdd;
      }

      /// <summary>
      /// 任意三通道采集命令组和 serial number above 8 or high speed device USB 2.0
      /// </summary>
      public static void THREECHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt)
      {
         // Three-channel table: fifteen rates with codes 0xBF down to 0xB1. It includes "40000",
         // "4000" and "400", which the other tables lack, and tops out at "80000".
         byte range;
         byte order = 0x00;
         byte opt = 0x00;
         byte rate2;
         byte ch;
         byte rv2 = 0x00;

         switch (Channel)  //模拟输入通道
         {
            case "Ai1-G Ai2-G Ai3-G": ch = 0x00; break;
            default: ch = 0x00; break;
         }

         // Every `len` here is a multiple of 6, so DISPLAY_THREECHS's len / 6 drops no bytes. For
         // example, "80000" gives 60000 / 6 = 10000 points per channel, and "400" gives 600 / 6 =
         // 100.
         switch (SampleRated)//每个通道上采样时间点的个数
         {
            case "80000": rate2 = 0xBF; dt = 0.00001250; len = 60000; break;
            case "50000": rate2 = 0xBE; dt = 0.00002000; len = 48000; break;
            case "40000": rate2 = 0xBD; dt = 0.00002500; len = 48000; break;
            case "20000": rate2 = 0xBC; dt = 0.00005000; len = 24000; break;
            case "10000": rate2 = 0xBB; dt = 0.00010000; len = 12000; break;
            case "8000": rate2 = 0xBA; dt = 0.00012500; len = 6000; break;
            case "5000": rate2 = 0xB9; dt = 0.00020000; len = 4800; break;
            case "4000": rate2 = 0xB8; dt = 0.00025000; len = 3600; break;
            case "2000": rate2 = 0xB7; dt = 0.00050000; len = 3000; break;
            case "1000": rate2 = 0xB6; dt = 0.00100000; len = 1200; break;
            case "800": rate2 = 0xB5; dt = 0.00125000; len = 900; break;
            case "500": rate2 = 0xB4; dt = 0.00200000; len = 600; break;
            case "400": rate2 = 0xB3; dt = 0.00250000; len = 600; break;
            case "200": rate2 = 0xB2; dt = 0.00500000; len = 300; break;
            case "100": rate2 = 0xB1; dt = 0.01; len = 120; break;
            // Unlike ONECHS and TWOCHS, an unmatched rate returns the fastest row's dt and `len`
            // (0.0000125 and 60000) while sending code 0x00.
            default: rate2 = 0x00; dt = 0.00001250; len = 60000; break;
         }


         switch (Range)            //电压范围
         {
            case "-10 - +10": range = 0x00;gain=10; break;
            case "-5 - +5": range = 0x01;gain=5; break;
            default: range = 0x00; gain = 10; break;
         }
         byte[] cmdd = new byte[8] { 0xaa, range, order, opt, rate2, ch, rv2, 0xbb };
         cmddata = cmdd;
      }

      /// <summary>
      /// 任意8通道采集命令组和 serial number above 8 or high speed device USB 2.0
      /// </summary>
      public static void EIGHTCHS(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt)
      {
         // Eight-channel table: twelve rates with codes 0xEF down to 0xE4, topping out at "25000".
         // The Channel string must list all eight names but changes nothing either way.
         byte range;
         byte order = 0x00;
         byte opt = 0x00;
         byte rate2;
         byte ch;
         byte rv2 = 0x00;

         switch (Channel)  //模拟输入通道
         {
            case "Ai1-G Ai2-G Ai3-G Ai4-G Ai5-G Ai6-G Ai7-G Ai8-G": ch = 0x00; break;
            default: ch = 0x00; break;
         }

         // Every `len` is a multiple of 16, matching the 16-byte points of DISPLAY_EIGHTCHS.
         // "25000" gives 80000 / 16 = 5000 points per channel, spanning 5000 × 0.00004 = 0.2 s.
         // The "15000" dt is 1/15000 rounded to the digits shown.
         switch (SampleRated)//每个通道上采样时间点的个数
         {
            case "25000": rate2 = 0xEF; dt = 0.00004000; len = 80000; break;
            case "20000": rate2 = 0xEE; dt = 0.00005000; len = 64000; break;
            case "15000": rate2 = 0xED; dt = 0.00006666666666666667; len = 48000; break;
            case "10000": rate2 = 0xEC; dt = 0.00010000; len = 32000; break;
            case "8000": rate2 = 0xEB; dt = 0.00012500; len = 16000; break;
            case "5000": rate2 = 0xEA; dt = 0.00020000; len = 12800; break;
            case "2000": rate2 = 0xE9; dt = 0.00050000; len = 6400; break;
            case "1000": rate2 = 0xE8; dt = 0.00100000; len = 3200; break;
            case "800": rate2 = 0xE7; dt = 0.00125000; len = 1600; break;
            case "500": rate2 = 0xE6; dt = 0.00200000; len = 1280; break;
            case "200": rate2 = 0xE5; dt = 0.00500000; len = 640; break;
            case "100": rate2 = 0xE4; dt = 0.01; len = 320; break;
            // An unmatched rate sends code 0x00 but returns the "25000" row's dt and `len`.
            default: rate2 = 0x00; dt = 0.00004000; len = 80000;break;
         }


         // Same range mapping as the other builders; only the two exact strings select a code
         // other than 0x00.
         switch (Range)            //电压范围
         {
            case "-10 - +10": range = 0x00;gain=10; break;
            case "-5 - +5": range = 0x01;gain=5; break;
            default: range = 0x00; gain = 10; break;
         }
         byte[] cmdd = new byte[8] { 0xaa, range, order, opt, rate2, ch, rv2, 0xbb };
         cmddata = cmdd;
      }

    

      /// <summary>
      ///  DIO_OUT 道 状态置高，相应开关闭合 
      /// </summary>
      public static void DIO_OUT_8CH(out byte[] cmddata, uint D1, uint D2, uint D3, uint D4, uint D5, uint D6, uint D7, uint D8, out uint len)
      {
         // The digital commands use yet another layout: the packed output byte goes to index 3 and
         // opt to index 4, while indexes 1, 2, 5 and 6 are zero.
         byte rv1 = 0x00;
         byte rv2 = 0x00;
         byte order = 0x00;
         byte opt = 0x98;// IO输出命令
         byte dio;//数据 打包8通道状态
         // `len` is fixed at 1 whatever the D values are.
         len = 1;

         // Bit weights 1, 2, 4, 8. For example, D1=1 and D3=1 give DO_L = 1 + 4 = 5.
         uint DO_L = D1 + D2 * 2 + D3 * 4 + D4 * 8;
         uint DO_H = D5 + D6 * 2 + D7 * 4 + D8 * 8;
         // The high nibble's hex text comes first so that DO_H lands in the upper four bits. For
         // example, DO_H=2 and DO_L=5 form "0x25", which is 0x25. If a D above 1 makes DO_L or DO_H
         // 16 or more, the text has three or more digits and Convert.ToByte throws
         // OverflowException.
         string str = Convert.ToString(DO_H, 16);
         string str2 = Convert.ToString(DO_L, 16);
         // Convert.ToString(0, 16) yields "0", so all eight D values at 0 give "0x00" and a dio of
         // 0. A nibble below 16 always formats as one digit, so no padding is needed here.
         str = "0x" + str + str2;
         dio = Convert.ToByte(str, 16);
         byte[] cmdd;
         // For example, D8=1 alone gives DO_H 8 and DO_L 0, so "0x80" places the byte 0x80 at
         // index 3 next to opt 0x98.
         cmdd = new byte[8] { 0xaa, rv1, order, dio, opt, rv2, rv2, 0xbb };
         cmddata = cmdd;
      }

      /// <summary>
      ///  DIO_OUT 单通道
      /// </summary>
      public static void  DIO_OUT_1CH(out byte[] cmddata, string Channel, string STATE, out uint len)
      {
         // Sets one output line instead of all eight: opt 0x97 at index 4, the channel code at
         // index 5 and the state at index 6. rv1 fills both index 1 and index 3.
         byte rv1 = 0X00;
         byte order = 0x00;
         byte opt = 0X97;
         len = 1;
         byte ch, state;

         // "DIO0" to "DIO7" map to 0 to 7. Anything else, including null or lower-case "dio1",
         // selects DIO0.
         switch (Channel)  //数字输出通道
         {
            case "DIO0": ch = 0x00; break;
            case "DIO1": ch = 0X01; break;
            case "DIO2": ch = 0X02; break;
            case "DIO3": ch = 0X03; break;
            case "DIO4": ch = 0X04; break;
            case "DIO5": ch = 0x05; break;
            case "DIO6": ch = 0X06; break;
            case "DIO7": ch = 0X07; break;
            default: ch = 0x00; break;
         }

         // Only the exact text "1" sends state 0x01. "0", null, "true" or any other text sends
         // 0x00.
         switch (STATE)  //数字输出状态
         {
            case "0": state = 0x00; break;
            case "1": state = 0x01; break;
            default: state = 0x00;break;
         }

         byte[] cmdd = new byte[8] { 0xaa, rv1, order, rv1, opt, ch, state, 0xbb };
         cmddata = cmdd;

      }

      /// <summary>
      /// DIO_IN 数字输入 输入状态 数据输入命令组和
      /// </summary>
      public static void DIO_IN_8CH(out byte[] cmddata, out uint len)
      {
         // No parameter changes any byte, so every call returns aa 00 00 00 99 00 00 bb and `len`
         // 1.
         byte rv1 = 0x00;
         byte rv2 = 0x00;
         byte order = 0x00;
         byte opt = 0x99;//数字输入命令
         byte dio = 0x00;
         len = 1;

         byte[] cmdd;
         cmdd = new byte[8] { 0xaa, rv1, order, dio, opt, rv2, rv2, 0xbb };
         cmddata = cmdd;
      }

      /// <summary>
      ///  设备停止
      /// </summary>
      public static void STOP(out byte[] cmddata)
      {
         // Every byte between 0xaa and 0xbb is zero, giving aa 00 00 00 00 00 00 bb. Unlike the
         // other builders, this one returns no `len`.
         byte rv1 = 0x00;
         byte rv2 = 0x00;
         byte order = 0x00;
         byte opt = 0x00;
         byte dio = 0x00;

         byte[] cmdd;
         cmdd = new byte[8] { 0xaa, rv1, order, dio, opt, rv2, rv2, 0xbb };
         cmddata = cmdd;
      }

      /// <summary>
      /// 采样数据显示最多支持8通道
      /// </summary>
      /// <param name="data">输入采样数据和</param>
      /// <param name="len">输入采样数据长度</param>
      /// <param name="gain">输入电压增益值</param>
      /// <param name="CH1">返回第一通道采样数据 如果没有采样 按照0处理</param>
      public static void DISPLAY_ONECHS(byte[] data, uint len, uint gain, double[] CH1)
      {
         // Each sample is two bytes, high byte first. The hex text rebuilds the 16-bit value:
         // bytes 0x12 and 0x05 become "0x1205" = 4613. The zero padding keeps 0x05 from turning
         // into "5", which would give 0x125 = 293.
         string c1, c2;
         uint data1;
         double data2;

         // The loop reads len / 2 samples, so an odd trailing byte is ignored and `len` 0 writes
         // nothing. `data` must hold at least `len` bytes and CH1 at least len / 2 entries.
         // Otherwise an IndexOutOfRangeException is thrown partway through, after earlier entries
         // have already been written.
         for (uint i = 0; i < len / 2; i++)
         {
            c1 = Convert.ToString(data[2 * i], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[2 * i + 1], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            // Values 0 to 32768 scale up to +gain: 16384 with gain 10 gives 5.0, and 32768 gives
            // exactly 10.0. Values 32769 to 65535 count down from 65535 and are negated: 65535
            // gives -0.0, and 32769 gives -(32766 / 32768) × 10 ≈ -9.9994.
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            // CH1 is filled in place; entries past len / 2 keep whatever the caller left there.
            CH1[i] = data2;
         }

      }

      /// <summary>
      /// Splits interleaved data. Each 4-byte point holds channel 1's high-byte-first value at
      /// offsets 0–1 and channel 2's at offsets 2–3, and each value is converted as in
      /// DISPLAY_ONECHS. For `len` 40000, i runs from 0 to 9999, so both caller arrays need at
      /// least 10000 entries.
      /// </summary>
      public static void DISPLAY_TWOCHS(byte[] data, uint len, uint gain, double[] CH1, double[] CH2)
      {
         string c1, c2;
         uint data1;
         double data2;

         // len / 4 drops up to three trailing bytes, so a point is decoded only when all four of
         // its bytes are inside `len`.
         for (uint i = 0; i < len / 4; i++)
         {
            c1 = Convert.ToString(data[4 * i], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[4 * i + 1], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH1[i] = data2;

            // Second value of the same point; for i = 1 this reads data[6] and data[7].
            c1 = Convert.ToString(data[4 * i + 2], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[4 * i + 3], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH2[i] = data2;
         }
      }

      /// <summary>
      /// Same decoding with 6 bytes per point. Channel k of point i takes data[6i + 2(k − 1)] as
      /// the high byte and the next byte as the low byte. For example, point 2's third value reads
      /// data[16] and data[17].
      /// </summary>
      public static void DISPLAY_THREECHS(byte[] data, uint len, uint gain, double[] CH1, double[] CH2, double[] CH3)
      {
         string c1, c2;
         uint data1;
         double data2;

         // len / 6 points are decoded, so each of CH1, CH2 and CH3 needs at least that many
         // entries; leftover bytes below a full point are skipped.
         for (uint i = 0; i < len / 6; i++)
         {
            c1 = Convert.ToString(data[6 * i], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[6 * i + 1], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH1[i] = data2;

            // Offsets 2 and 3 of the point feed CH2, using the same mapping and the same gain as
            // CH1.
            c1 = Convert.ToString(data[6 * i + 2], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[6 * i + 3], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH2[i] = data2;

            c1 = Convert.ToString(data[6 * i + 4], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[6 * i + 5], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH3[i] = data2;
         }
      }
      /// <summary>
      /// Decodes 16 bytes per point as eight high-byte-first values in channel order. For `len`
      /// 80000 from EIGHTCHS at "25000", 5000 points are written into each of the eight arrays.
      /// </summary>
      public static void DISPLAY_EIGHTCHS(byte[] data, uint len, uint gain, double[] CH1, double[] CH2, double[] CH3, double[] CH4, double[] CH5, double[] CH6, double[] CH7, double[] CH8)
      {
         string c1, c2;
         uint data1;
         double data2;

         // A `len` below 16 writes nothing, and any remainder after the last full 16-byte point is
         // ignored.
         for (uint i = 0; i < len / 16; i++)
         {
            c1 = Convert.ToString(data[16 * i], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 1], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH1[i] = data2;

            c1 = Convert.ToString(data[16 * i + 2], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 3], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH2[i] = data2;

            c1 = Convert.ToString(data[16 * i + 4], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 5], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH3[i] = data2;

            c1 = Convert.ToString(data[16 * i + 6], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 7], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH4[i] = data2;

            c1 = Convert.ToString(data[16 * i + 8], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 9], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH5[i] = data2;

            c1 = Convert.ToString(data[16 * i + 10], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 11], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH6[i] = data2;

            c1 = Convert.ToString(data[16 * i + 12], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 13], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH7[i] = data2;

            // The last value of point i is bytes 16i + 14 and 16i + 15; for i = 1 that is data[30]
            // and data[31].
            c1 = Convert.ToString(data[16 * i + 14], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 15], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH8[i] = data2;
         }
      }


      /// <summary>
      /// Decodes exactly as DISPLAY_ONECHS, but allocates CH1 itself with exactly len / 2 entries,
      /// so no caller array can be too short. `data` must still hold `len` bytes, and `len` 0
      /// returns an empty array.
      /// </summary>
      public static void DISPLAY_ONECHS_cvi(byte[] data, uint len, uint gain, out double[] CH1)
      {
         CH1 = new double[len / 2];

         string c1, c2;
         uint data1;
         double data2;

         for (uint i = 0; i < len / 2; i++)
         {
            c1 = Convert.ToString(data[2 * i], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[2 * i + 1], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH1[i] = data2;
         }

      }

      /// <summary>
      /// Allocates both arrays at len / 4 before decoding. For example, `len` 800 from TWOCHS at
      /// "1000" gives two arrays of 200 entries each.
      /// </summary>
      public static void DISPLAY_TWOCHS_cvi(byte[] data, uint len, uint gain, out double[] CH1, out double[] CH2)
      {
         CH1 = new double[len / 4];
         CH2 = new double[len / 4];

         string c1, c2;
         uint data1;
         double data2;

         for (uint i = 0; i < len / 4; i++)
         {
            c1 = Convert.ToString(data[4 * i], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[4 * i + 1], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH1[i] = data2;

            c1 = Convert.ToString(data[4 * i + 2], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[4 * i + 3], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH2[i] = data2;
         }
      }

      /// <summary>
      /// Allocates three arrays of len / 6. For example, `len` 1200 from THREECHS at "1000" yields
      /// three arrays of 200 entries.
      /// </summary>
      public static void DISPLAY_THREECHS_cvi(byte[] data, uint len, uint gain, out double[] CH1, out double[] CH2, out double[] CH3)
      {
         CH1 = new double[len / 6];
         CH2 = new double[len / 6];
         CH3 = new double[len / 6];

         string c1, c2;
         uint data1;
         double data2;

         for (uint i = 0; i < len / 6; i++)
         {
            c1 = Convert.ToString(data[6 * i], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[6 * i + 1], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH1[i] = data2;

            c1 = Convert.ToString(data[6 * i + 2], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[6 * i + 3], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH2[i] = data2;

            c1 = Convert.ToString(data[6 * i + 4], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[6 * i + 5], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH3[i] = data2;
         }
      }
      /// <summary>
      /// Allocates eight arrays of len / 16. For example, `len` 3200 from EIGHTCHS at "1000" yields
      /// eight arrays of 200 entries each.
      /// </summary>
      public static void DISPLAY_EIGHTCHS_cvi(byte[] data, uint len, uint gain, out double[] CH1, out double[] CH2, out double[] CH3, out double[] CH4, out double[] CH5, out double[] CH6, out double[] CH7, out double[] CH8)
      {
         // All eight arrays are created before the loop, so every out parameter is assigned even
         // when len / 16 is 0.
         CH1 = new double[len / 16];
         CH2 = new double[len / 16];
         CH3 = new double[len / 16];
         CH4 = new double[len / 16];
         CH5 = new double[len / 16];
         CH6 = new double[len / 16];
         CH7 = new double[len / 16];
         CH8 = new double[len / 16];

         string c1, c2;
         uint data1;
         double data2;

         for (uint i = 0; i < len / 16; i++)
         {
            c1 = Convert.ToString(data[16 * i], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 1], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH1[i] = data2;

            c1 = Convert.ToString(data[16 * i + 2], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 3], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH2[i] = data2;

            c1 = Convert.ToString(data[16 * i + 4], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 5], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH3[i] = data2;

            c1 = Convert.ToString(data[16 * i + 6], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 7], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH4[i] = data2;

            c1 = Convert.ToString(data[16 * i + 8], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 9], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH5[i] = data2;

            c1 = Convert.ToString(data[16 * i + 10], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 11], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH6[i] = data2;

            c1 = Convert.ToString(data[16 * i + 12], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 13], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH7[i] = data2;

            c1 = Convert.ToString(data[16 * i + 14], 16);
            if (c1.Length == 1) { c1 = "0" + c1; };
            c2 = Convert.ToString(data[16 * i + 15], 16);
            if (c2.Length == 1) { c2 = "0" + c2; };
            c2 = "0x" + c1 + c2;
            data1 = Convert.ToUInt32(c2, 16);
            if (data1 <= 32768)
               data2 = (data1 / 32768.0) * gain;
            else
               data2 = ((65535 - data1) / 32768.0) * (-1) * gain;

            CH8[i] = data2;
         }
      }

      //********************** LabWindows/CVI 底层逆封装***************************************************//

      /// <summary>
      /// 八通道采集命令组和
      /// </summary>
      /// <param name="Sample">采样频率 1 ~ 64KHz</param>
      /// <param name="Range">数据输入范围 -10 ~ +10V    -5 ~ +5V</param>
      /// <param name="cmddata">返回命令打包8字节数组</param>
      /// <param name="len">返回接收数据长度, 单位byte</param>
      /// <param name="gain">数据增益，计算需要</param>
      public static void SINGLE_EIGHTCHS_cvi(string Sample, string Range, out byte[] cmddata, out uint len, out uint gain)
      {
         // Produces the same bytes, `len` and `gain` as SINGLE_EIGHTCHS, but writes each index of
         // a newly allocated array instead of using an array literal.
         byte range;  //数据输入范围
         byte samp;   //采样频率
         byte order = 0x00;
         byte opt = 0x88;
         byte rv1 = 0x00;
         byte rv2 = 0x00;
         // Creating cmddata before the switches gives the out parameter a value on every path; the
         // indexed writes at the end fill in its content.
         cmddata = new byte[8];

         switch (Sample)
         {
            case "1": samp = 0; len = 1; break;//采样频率
            case "2": samp = 0x01; len = 1; break;
            case "4": samp = 0x02; len = 1; break;
            case "8": samp = 0x03; len = 1; break;
            case "16": samp = 0x04; len = 1; break;
            case "32": samp = 0x05; len = 1; break;
            case "64": samp = 0x06; len = 1; break;
            default: samp = 0x00; len = 1; break;
         }

         switch (Range)     //数据输入范围
         {
            case "-10 - +10": range = 0x00; gain = 10; break;
            case "-5 - +5": range = 0x01; gain = 5; break;
            default: range = 0x00; gain = 10; break;
         }

         // The indexes match the SINGLE_EIGHTCHS literal: range at 1, sample code at 2 and opt
         // 0x88 at 4.
         cmddata[0] = 0xaa;
         cmddata[1] = range;
         cmddata[2] = samp;
         cmddata[3] = order;
         cmddata[4] = opt;
         cmddata[5] = rv1;
         cmddata[6] = rv2;
         cmddata[7] = 0xbb;
      }

      /// <summary>
      /// 单通道采集命令组和
      /// </summary>
      /// <param name="Sample">采样频率 1 ~ 64KHz</param>
      /// <param name="Range">数据输入范围 -10 ~ +10V    -5 ~ +5V</param>
      /// <param name="Channel">输入通道 ，可选通道为：Ai1-G~Ai8-G</param>
      /// <param name="cmddata">返回命令打包8字节数组</param>
      /// <param name="len">返回接收数据长度, 单位byte</param>
      /// <param name="gain">数据增益，计算需要</param>
      public static void SINGLE_ONECHS_cvi(string Sample, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain)
      {
         // Mirrors SINGLE_ONECHS, including `len` 2 and the 1-based channel codes. Here cmddata is
         // created only after all three switches have run.
         byte range;  //数据输入范围
         byte samp;   //采样频率
         byte order = 0x00;
         byte opt = 0x11;  //单通道
         byte channel; //采样的通道
         byte rv2 = 0x00;

         switch (Sample)
         {
            case "1": samp = 0x00; len = 2; break;
            case "2": samp = 0x01; len = 2; break;
            case "4": samp = 0x02; len = 2; break;
            case "8": samp = 0x03; len = 2; break;
            case "16": samp = 0x04; len = 2; break;
            case "32": samp = 0x05; len = 2; break;
            case "64": samp = 0x06; len = 2; break;
            default: samp = 0x00; len = 2; break;
         }

         switch (Range)
         {
            case "-10 - +10": range = 0x00; gain = 10; break;
            case "-5 - +5": range = 0x01; gain = 5; break;
            default: range = 0x00; gain = 10; break;
         }

         switch (Channel)
         {
            // Channel codes stay 1-based here, unlike ANYONECHS_cvi just below, which sends 0x00
            // for Ai1-G.
            case "Ai1-G": channel = 0x01; break;
            case "Ai2-G": channel = 0x02; break;
            case "Ai3-G": channel = 0x03; break;
            case "Ai4-G": channel = 0x04; break;
            case "Ai5-G": channel = 0x05; break;
            case "Ai6-G": channel = 0x06; break;
            case "Ai7-G": channel = 0x07; break;
            case "Ai8-G": channel = 0x08; break;
            default: channel = 0x01; break;
         }
         cmddata = new byte[8];
         cmddata[0] = 0xaa;
         cmddata[1] = range;
         cmddata[2] = samp;
         cmddata[3] = order;
         cmddata[4] = opt;
         // The channel code goes to index 5, the same position SINGLE_ONECHS uses.
         cmddata[5] = channel;
         cmddata[6] = rv2;
         cmddata[7] = 0xbb;
      }


      /// <summary>
      /// 任意通道采集命令组和
      /// </summary>
      /// <param name="SampleRated">采样频率 100Hz ~ 200KHz </param>
      /// <param name="Range">数据输入范围 -10~+10V -5~+5V</param>
      /// <param name="Channel">"Ai1-G","Ai2-G", "Ai3-G","Ai4-G", "Ai5-G","Ai6-G", "Ai7-G","Ai8-G"</param>
      /// <param name="cmddata">返回命令打包8字节数组</param>
      /// <param name="len">返回接收数据长度, 单位byte</param>
      /// <param name="gain">数据增益，计算需要</param>
      /// <param name="dt">每个采样点时间间隔</param>
      public static void ANYONECHS_cvi(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt)
      {
         // Mirrors ANYONECHS: the same rate table, the same zero-based channel codes and the same
         // layout with the rate code at index 4.
         byte range;
         byte order = 0x00;
         byte opt = 0x00;
         byte ch;
         byte rate2;
         byte rv2 = 0x00;

         cmddata = new byte[8];


         switch (Channel)  //模拟输入通道
         {
            case "Ai1-G": ch = 0x00; break;
            case "Ai2-G": ch = 0x01; break;
            case "Ai3-G": ch = 0x02; break;
            case "Ai4-G": ch = 0x03; break;
            case "Ai5-G": ch = 0x04; break;
            case "Ai6-G": ch = 0x05; break;
            case "Ai7-G": ch = 0x06; break;
            case "Ai8-G": ch = 0x07; break;
            default: ch = 0x00; break;
         }

         switch (SampleRated)//每个通道上采样时间点的个数
         {
            case "140054.06": rate2 = 0xDF; dt = 0.000007140100044225779; len = 20000; break;
            case "100000": rate2 = 0xDE; dt = 0.00001000; len = 20000; break;
            case "80000": rate2 = 0xDD; dt = 0.00001250; len = 20000; break;
            case "50000": rate2 = 0xDC; dt = 0.00002000; len = 16000; break;
            case "20000": rate2 = 0xDB; dt = 0.00005000; len = 8000; break;
            case "10000": rate2 = 0xDA; dt = 0.00010000; len = 4000; break;
            case "8000": rate2 = 0xD9; dt = 0.00012500; len = 2000; break;
            case "5000": rate2 = 0xD8; dt = 0.00020000; len = 2000; break;
            case "2000": rate2 = 0xD7; dt = 0.00050000; len = 1000; break;
            case "1000": rate2 = 0xD6; dt = 0.00100000; len = 400; break;
            case "800": rate2 = 0xD5; dt = 0.00125000; len = 300; break;
            case "500": rate2 = 0xD4; dt = 0.00200000; len = 200; break;
            case "200": rate2 = 0xD3; dt = 0.00500000; len = 100; break;
            case "100": rate2 = 0xD2; dt = 0.01; len = 40; break;
            // As in ANYONECHS, an unmatched rate sends code 0x00 but returns the "140054.06" row's
            // dt and `len`.
            default: rate2 = 0x00; dt = 0.000007140100044225779; len = 20000; break;
         }


         switch (Range)            //电压范围
         {
            case "-10 - +10": range = 0x00; gain = 10; break;
            case "-5 - +5": range = 0x01; gain = 5; break;
            default: range = 0x00; gain = 10; break;
         }
         // Same order as the ANYONECHS literal: order at 2, opt at 3, rate code at 4, channel at
         // 5.
         cmddata[0] = 0xaa;
         cmddata[1] = range;
         cmddata[2] = order;
         cmddata[3] = opt;
         cmddata[4] = rate2;
         cmddata[5] = ch;
         cmddata[6] = rv2;
         cmddata[7] = 0xbb;
      }

      /// <summary>
      /// 任意双通道采集命令组和 serial number above 8 or high speed device USB 2.0
      /// </summary>
      public static void TWOCHS_cvi(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt)
      {
         // Mirrors TWOCHS: Channel has no effect, and `len` is double the single-channel count at
         // every listed rate.
         byte range;
         byte order = 0x00;
         byte opt = 0x00;
         byte rate2; //采样频率
         byte ch;     //通道数
         byte rv2 = 0x00;
        cmddata = new byte[8];

         switch (Channel)  //模拟输入通道
         {
            case "Ai1-G Ai2-G": ch = 0x00; break;
            default: ch = 0x00; break;
         }

         switch (SampleRated)//每个通道上采样时间点的个数
         {
            case "100000": rate2 = 0xCE; dt = 0.00001; len = 40000; break;
            case "80000": rate2 = 0xCD; dt = 0.00001250; len = 40000; break;
            case "50000": rate2 = 0xCC; dt = 0.00002000; len = 32000;; break;
            case "20000": rate2 = 0xCB; dt = 0.00005000; len = 16000; break;
            case "10000": rate2 = 0xCA; dt = 0.00010000; len = 8000; break;
            case "8000": rate2 = 0xC9; dt = 0.00012500; len = 4000; break;
            case "5000": rate2 = 0xC8; dt = 0.00020000; len = 4000; break;
            case "2000": rate2 = 0xC7; dt = 0.00050000; len = 2000; break;
            case "1000": rate2 = 0xC6; dt = 0.00100000; len = 800; break;
            case "800": rate2 = 0xC5; dt = 0.00125000; len = 600; break;
            case "500": rate2 = 0xC4; dt = 0.00200000; len = 400; break;
            case "200": rate2 = 0xC3; dt = 0.00500000; len = 200; break;
            case "100": rate2 = 0xC2; dt = 0.01; len = 80; break;
            // An unmatched rate returns `len` 0 and dt 1. With the ±10 V range, the bytes equal
            // the STOP_cvi frame.
            default: rate2 = 0x00; dt = 1; len = 0; break;
         }


         switch (Range)            //电压范围
         {
            case "-10 - +10": range = 0x00; gain = 10; break;
            case "-5 - +5": range = 0x01; gain = 5; break;
            default: range = 0x00; gain = 10; break;
         }

         // Only index 4 (the rate code) and index 1 (the range code) can differ between calls.
         cmddata[0] = 0xaa;
         cmddata[1] = range;
         cmddata[2] = order;
         cmddata[3] = opt;
         cmddata[4] = rate2;
         cmddata[5] = ch;
         cmddata[6] = rv2;
         cmddata[7] = 0xbb;

      }

      /// <summary>
      /// 任意三通道采集命令组和 serial number above 8 or high speed device USB 2.0
      /// </summary>
      public static void THREECHS_cvi(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt)
      {
         // Mirrors THREECHS, including the fifteen-row table and the multiple-of-6 lengths used by
         // DISPLAY_THREECHS_cvi.
         byte range;
         byte order = 0x00;
         byte opt = 0x00;
         byte rate2;
         byte ch;
         byte rv2 = 0x00;
         cmddata = new byte[8];
         switch (Channel)  //模拟输入通道
         {
            case "Ai1-G Ai2-G Ai3-G": ch = 0x00; break;
            default: ch = 0x00; break;
         }

         switch (SampleRated)//每个通道上采样时间点的个数
         {
            case "80000": rate2 = 0xBF; dt = 0.00001250; len = 60000; break;
            case "50000": rate2 = 0xBE; dt = 0.00002000; len = 48000; break;
            case "40000": rate2 = 0xBD; dt = 0.00002500; len = 48000; break;
            case "20000": rate2 = 0xBC; dt = 0.00005000; len = 24000; break;
            case "10000": rate2 = 0xBB; dt = 0.00010000; len = 12000; break;
            case "8000": rate2 = 0xBA; dt = 0.00012500; len = 6000; break;
            case "5000": rate2 = 0xB9; dt = 0.00020000; len = 4800; break;
            case "4000": rate2 = 0xB8; dt = 0.00025000; len = 3600; break;
            case "2000": rate2 = 0xB7; dt = 0.00050000; len = 3000; break;
            case "1000": rate2 = 0xB6; dt = 0.00100000; len = 1200; break;
            case "800": rate2 = 0xB5; dt = 0.00125000; len = 900; break;
            case "500": rate2 = 0xB4; dt = 0.00200000; len = 600; break;
            case "400": rate2 = 0xB3; dt = 0.00250000; len = 600; break;
            case "200": rate2 = 0xB2; dt = 0.00500000; len = 300; break;
            case "100": rate2 = 0xB1; dt = 0.01; len = 120; break;
            // An unmatched rate sends 0x00 while returning the "80000" row's dt 0.0000125 and
            // `len` 60000.
            default: rate2 = 0x00; dt = 0.00001250; len = 60000; break;
         }


         switch (Range)            //电压范围
         {
            case "-10 - +10": range = 0x00; gain = 10; break;
            case "-5 - +5": range = 0x01; gain = 5; break;
            default: range = 0x00; gain = 10; break;
         }
         cmddata[0] = 0xaa;
         cmddata[1] = range;
         cmddata[2] = order;
         cmddata[3] = opt;
         cmddata[4] = rate2;
         cmddata[5] = ch;
         cmddata[6] = rv2;
         cmddata[7] = 0xbb;
      }

      /// <summary>
      /// 任意8通道采集命令组和 serial number above 8 or high speed device USB 2.0
      /// </summary>
      public static void EIGHTCHS_cvi(string SampleRated, string Range, string Channel, out byte[] cmddata, out uint len, out uint gain, out double dt)
      {
         // Mirrors EIGHTCHS: the all-eight-names Channel string changes nothing, and the lengths
         // are multiples of 16.
         byte range;
         byte order = 0x00;
         byte opt = 0x00;
         byte rate2;
         byte ch;
         byte rv2 = 0x00;
         cmddata = new byte[8];

         switch (Channel)  //模拟输入通道
         {
            case "Ai1-G Ai2-G Ai3-G Ai4-G Ai5-G Ai6-G Ai7-G Ai8-G": ch = 0x00; break;
            default: ch = 0x00; break;
         }

         switch (SampleRated)//每个通道上采样时间点的个数
         {
            case "25000": rate2 = 0xEF; dt = 0.00004000; len = 80000; break;
            case "20000": rate2 = 0xEE; dt = 0.00005000; len = 64000; break;
            case "15000": rate2 = 0xED; dt = 0.00006666666666666667; len = 48000; break;
            case "10000": rate2 = 0xEC; dt = 0.00010000; len = 32000; break;
            case "8000": rate2 = 0xEB; dt = 0.00012500; len = 16000; break;
            case "5000": rate2 = 0xEA; dt = 0.00020000; len = 12800; break;
            case "2000": rate2 = 0xE9; dt = 0.00050000; len = 6400; break;
            case "1000": rate2 = 0xE8; dt = 0.00100000; len = 3200; break;
            case "800": rate2 = 0xE7; dt = 0.00125000; len = 1600; break;
            case "500": rate2 = 0xE6; dt = 0.00200000; len = 1280; break;
            case "200": rate2 = 0xE5; dt = 0.00500000; len = 640; break;
            case "100": rate2 = 0xE4; dt = 0.01; len = 320; break;
            // An unmatched rate sends 0x00 while returning the "25000" row's dt and `len` 80000.
            default: rate2 = 0x00; dt = 0.00004000; len = 80000; break;
         }


         switch (Range)            //电压范围
         {
            case "-10 - +10": range = 0x00; gain = 10; break;
            case "-5 - +5": range = 0x01; gain = 5; break;
            default: range = 0x00; gain = 10; break;
         }
         cmddata[0] = 0xaa;
         cmddata[1] = range;
         cmddata[2] = order;
         cmddata[3] = opt;
         cmddata[4] = rate2;
         cmddata[5] = ch;
         cmddata[6] = rv2;
         cmddata[7] = 0xbb;
      }


      /// <summary>
      /// 设备停止
      /// </summary>
      public static void STOP_cvi(out byte[] cmddata)
      {
         // Builds the same aa 00 00 00 00 00 00 bb frame as STOP, in a newly allocated array.
         cmddata = new byte[8];
         byte rv1 = 0x00;
         byte rv2 = 0x00;
         byte order = 0x00;
         byte opt = 0x00;
         byte dio = 0x00;

         cmddata[0] = 0xaa;
         cmddata[1] = rv1;
         cmddata[2] = order;
         cmddata[3] = dio;
         cmddata[4] = opt;
         cmddata[5] = rv2;
         cmddata[6] = rv2;
         cmddata[7] = 0xbb;
      }
   }
}
