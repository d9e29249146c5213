/*
 * Runs the variable model end to end through VIOS: definitions are added as NUL-separated field
 * strings, then raw Modbus register or coil values are decoded into each VIO and requested values
 * are encoded back. Add is a shared helper that also checks every definition meant to be accepted,
 * and each test asserts the parsed fields, the events raised and the text round trips. The culture
 * test swaps the thread culture and restores it in a finally block. The last test feeds a
 * hand-built reply buffer to the Device object that VIOS owns.
 */
using System;
using System.Globalization;
using System.Threading;
using BRIRAVAN.Misc;
using Xunit;

namespace BRIRAVAN.Tests
{
    /// <summary>
    /// The variable model through VIOS, the way RenteNex builds it from a definition file and
    /// feeds it from the Modbus poll loop.
    /// </summary>
    public class VariableModelTests
    {
        /// <summary>
        /// Asserts that the definition was accepted and hands back the new entry, which VIOS
        /// exposes as Last right after a successful Add.
        /// </summary>
        private static VIO Add(VIOS vios, string def)
        {
            Assert.Equal(VIOS.IS.ADDED, vios.Add(def));
            return vios.Last;
        }

        [Fact]
        public void Definitions_AcceptedWithTheirFieldsOrRefused()
        {
            // A fresh VIOS already has an entry named ERR as Last, so Last is never null before
            // the first Add.
            VIOS vios = new VIOS("Test");
            Assert.Equal("ERR", vios.Last.Name);

            // Fields are name, type, address, quoted text, quoted unit, access, format and
            // Min/Max. The lowercase name comes back as U1, and 0X030010 splits into function 3
            // and address 0x30010.
            VIO u = Add(vios, "u1\0WORD\00X030010\0\"Voltage\"\0\"V\"\0RW\0DEC|D1\0-100\0100");
            Assert.Equal(new object[] { "U1", VIO.TYPE.WORD, 3, 0x30010, VIO.ACCESS.RW, 0x80000001u, 1, -100.0, 100.0, "Voltage", "V", 1 },
                new object[] { u.Name, u.Type, u.Fnc, u.Address, u.Access, u.Param, u.Dot, u.Min, u.Max, u.Text, u.Unit, u.ParentIndex });
            VIO c = Add(vios, "C1\0COIL\00X010005\0\"Pump\"");
            Assert.True(c.Digital);
            Assert.Equal(VIO.ACCESS.RW, c.Access);
            Assert.Equal(VIO.TYPE.INFO, Add(vios, "I1\0INFO\00X020001\0\"Info\"").Type);
            // The constant's value is formatted with the thread's current culture, and the
            // resulting entry holds it directly as its actual value.
            VIO k = Add(vios, "K\0" + 5.5.ToString());
            Assert.Equal(VIO.TYPE.CONST, k.Type);
            Assert.Equal(5.5, k._ActValue);
            // An SSEL list splits the quoted text on the pipe, and Max becomes the entry count,
            // three here.
            VIO l = Add(vios, "MODE\0WORD\00X030011\0\"Mode\"\0\"\"\0RW\0SSEL\0\"Off|On|Auto\"");
            Assert.Equal(new[] { "Off", "On", "Auto" }, l.TextValue);
            Assert.Equal(3.0, l.Max);
            Assert.Equal(0x20Fu, Add(vios, "Q\0WORD\00X030012\0\"Ratio\"\0\"\"\0R\0UQ16").Param & 0xFFF);

            // A bare existing name, in any case, returns ADDED_NAME and makes the existing entry
            // Last instead of adding a duplicate.
            Assert.Equal(VIOS.IS.ADDED_NAME, vios.Add("u1"));
            Assert.Same(u, vios.Last);
            foreach (string bad in new[] {
                "W1\0WARNING\00X010006\0\"Warn\"",                        // warning needs function 2
                "W2\0WORD\00X020007\0\"x\"\0\"\"\0R\0DEC",               // word needs function 3 or 4
                "W3\0WORD\00X040007\0\"x\"\0\"\"\0RW\0DEC\00\01",        // function 4 is read-only
                "W4\0WORD\00X030010\0\"x\"\0\"\"\0R\0DEC",               // address taken
                "W5\0WORD\00X030013\0\"x\"\0\"\"\0R\0D1",                // no format word
                "W6\0WORD\00X030014\0\"x\"\0\"\"\0RW\0DEC\00\0NOSUCH",   // unknown Max variable
                "W7\0WORD\00X030016\0\"x\"\0\"\"\0RW\0DEC\00",            // writable without Max
                "W8\0INFO\00X020008\0\"x",                              // text without its closing quote
                "W9\0INFO\00X020009\0x",                                 // one-character text
                "WA\0WORD\00X030017\0\"x\"\0\"V\0R\0DEC",                // unit without its closing quote
                "WB\0WORD\00X030018\0\"x\"\0\"\"\0RW\0SSEL\0x",          // one-character text list
                "U1\0WORD\00X030015\0\"x\"\0\"\"\0R\0DEC" })              // name taken
                Assert.Equal(VIOS.IS.ERROR, vios.Add(bad));

            // An unknown name is refused, not thrown on.
            Assert.False(vios.SetActStatus("NOSUCH", true));
            Assert.False(vios.SetActValue("NOSUCH", 1));
            // Reading an unknown name yields double.MinValue as a sentinel rather than an
            // exception.
            Assert.Equal(double.MinValue, vios.GetActValue("NOSUCH"));
        }

        [Fact]
        public void Registers_DecodeAndEncodeRoundTrip()
        {
            VIOS vios = new VIOS("Test");
            VIO s = Add(vios, "S\0WORD\00X030001\0\"s\"\0\"\"\0RW\0DEC|D1\0-1000\01000");
            VIO u = Add(vios, "U\0WORD\00X030002\0\"u\"\0\"\"\0RW\0UDEC|D1\00\07000");
            VIO l = Add(vios, "L\0LONG\00X030003\0\"l\"\0\"\"\0RW\0DEC|D2\0-1000\01000");
            VIO f = Add(vios, "F\0FLOAT\00X030005\0\"f\"\0\"\"\0RW\0DEC|D2\0-1000\01000");
            VIO q = Add(vios, "Q\0WORD\00X030007\0\"q\"\0\"\"\0RW\0Q15\0-1\01");
            int changed = 0;
            s.ActValue_Changed += (o, e) => { Assert.Same(s, o); changed++; };

            // 0xFF83 read as signed 16-bit is -125, and D1 divides by 10 to give -12.5. Read as
            // unsigned it is 65411, which gives 6541.1.
            s.DecodeActValue((ushort)0xFF83);
            u.DecodeActValue((ushort)0xFF83);
            // 0xFFFFFF38 as a signed 32-bit value is -200, and D2 gives -2.00. Q15 reads 0xC000 as
            // -16384/32768 = -0.5.
            l.DecodeActValue(0xFFFFFF38u);
            f.DecodeActValue((uint)BitConverter.ToInt32(BitConverter.GetBytes(3.25f), 0));
            q.DecodeActValue((ushort)0xC000);
            Assert.Equal(new[] { -12.5, 6541.1, -2.0, 3.25, -0.5 },
                new[] { s._ActValue, Math.Round(u._ActValue, 1), l._ActValue, f._ActValue, q._ActValue });
            Assert.True(s.Ready);
            Assert.Equal(1, changed);
            // Decoding the same raw value again leaves the actual value unchanged, so the change
            // counter stays at one.
            s.DecodeActValue((ushort)0xFF83);
            Assert.Equal(1, changed);

            int sent = 0;
            // Each SetReqValue raises ReqValue_Send once. Re-encoding the decoded value must
            // reproduce the original raw bits.
            foreach (VIO v in new[] { s, u, l, f, q }) { v.ReqValue_Send += (o, e) => sent++; v.SetReqValue(v._ActValue); }
            Assert.Equal(5, sent);
            // The signed word encodings are masked to 16 bits before comparing, while the unsigned
            // one is compared as returned.
            Assert.Equal(new[] { 0xFF83, 0xFF83, unchecked((int)0xFFFFFF38), BitConverter.ToInt32(BitConverter.GetBytes(3.25f), 0), 0xC000 },
                new[] { s.EncodeReqValue() & 0xFFFF, u.EncodeReqValue(), l.EncodeReqValue(), f.EncodeReqValue(), q.EncodeReqValue() & 0xFFFF });
        }

        [Fact]
        public void ValueText_DecimalTimeDateAndList()
        {
            CultureInfo keep = Thread.CurrentThread.CurrentCulture;
            // Under sk-SK the decimal symbol is a comma. The finally block restores the previous
            // culture so later tests are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("sk-SK");
            try
            {
                VIOS vios = new VIOS("Test");
                VIO d = Add(vios, "D\0WORD\00X030001\0\"d\"\0\"\"\0RW\0DEC|D1\0-100\0100");
                VIO t = Add(vios, "T\0LONG\00X030002\0\"t\"\0\"\"\0RW\0HMS\00\0359999");
                VIO dt = Add(vios, "DT\0LONG\00X030004\0\"dt\"\0\"\"\0RW\0HMSDMY\00\04000000000");
                VIO m = Add(vios, "M\0WORD\00X030006\0\"m\"\0\"\"\0RW\0SSEL\0\"Off|On|Auto\"");
                double v;

                Assert.Equal(',', cVal.DotSymbol);
                Assert.Equal("-12,5", VIO.ValueToString(d, -12.5));
                Assert.True(VIO.StringToValue("-12,5", d, out v) && v == -12.5);
                // 120,0 parses as a number but lies above Max 100, so the conversion is refused.
                Assert.False(VIO.StringToValue("120,0", d, out v));

                // HMS renders a seconds count as hours, minutes and seconds: 3725 = 1·3600 + 2·60
                // + 5.
                Assert.Equal("01:02:05", VIO.ValueToString(t, 3725));
                Assert.True(VIO.StringToValue("01:02:05", t, out v) && v == 3725);

                // HMSDMY renders the seconds count as a time followed by day.month.year, and
                // parsing that text returns the same count.
                Assert.Equal("22:13:20 14.11.2023", VIO.ValueToString(dt, 1700000000));
                Assert.True(VIO.StringToValue("22:13:20 14.11.2023", dt, out v) && v == 1700000000);

                Assert.Equal("Auto", VIO.ValueToString(m, 2));
                Assert.True(VIO.StringToValue("On", m, out v) && v == 1);
                Assert.False(VIO.StringToValue("Fast", m, out v));
            }
            finally { Thread.CurrentThread.CurrentCulture = keep; }
        }

        [Fact]
        public void MinMaxDot_FollowAnotherVariable()
        {
            VIOS vios = new VIOS("Test");
            VIO lo = Add(vios, "LO\0WORD\00X030001\0\"lo\"\0\"\"\0R\0DEC");
            VIO hi = Add(vios, "HI\0WORD\00X030002\0\"hi\"\0\"\"\0R\0DEC");
            VIO dots = Add(vios, "DOTS\0WORD\00X030003\0\"dots\"\0\"\"\0R\0UDEC");
            // DOTS, LO and HI name other variables, so Dot, Min and Max are read from their actual
            // values rather than fixed in the definition.
            VIO v = Add(vios, "V\0WORD\00X030004\0\"v\"\0\"\"\0RW\0DEC|DOTS\0LO\0HI");
            int something = 0;
            v.Something_Changed += (o, e) => something++;

            lo.DecodeActValue(unchecked((ushort)-50));
            hi.DecodeActValue((ushort)70);
            dots.DecodeActValue((ushort)2);

            Assert.Equal(new[] { -50.0, 70.0, 2.0 }, new[] { v.Min, v.Max, v.Dot });
            // Something_Changed fires once for each of the three source variables that changed.
            Assert.Equal(3, something);
            Assert.Equal(VIOS.IS.ERROR, vios.Add("W\0WORD\00X030005\0\"w\"\0\"\"\0R\0DEC|LO"));   // -50 is no dot count
        }

        [Fact]
        public void CoilBlock_BitKIsAddressStartPlusK()
        {
            VIOS vios = new VIOS("Test");
            VIO c5 = Add(vios, "C5\0COIL\00X010005\0\"c5\"");
            VIO c7 = Add(vios, "C7\0COIL\00X010007\0\"c7\"");
            VIO c40 = Add(vios, "C40\0COIL\00X010028\0\"c40\"");

            // The start address and a 32-bit bit block are offered to every coil entry. Each entry
            // takes bit (its address − 0x10005), so 0x4 sets bit 2, which is C7.
            for (int i = 0; i < vios.Size; i++)
            {
                vios.SelectIndex = i;
                if (vios.Selected.Fnc == 1) vios.Selected.SetActStatus(0x10005, 0x4u);
            }
            Assert.False(vios.GetActStatus("C5"));
            Assert.True(vios.GetActStatus("C7"));
            Assert.True(c5.Ready && c7.Ready);
            // C40 lies 0x28 − 0x05 = 35 bits past the start, outside the 32-bit block, so it
            // receives no value and stays not ready.
            Assert.False(c40.Ready);

            // The requested status is kept apart from the actual status, which only a decode
            // changes.
            c5.SetReqStatus(true);
            Assert.True(vios.GetRequestStatus("C5"));
            Assert.False(vios.GetActStatus("C5"));
        }

        [Fact]
        public void Device_ParsesReportSlaveIdReply()
        {
            VIOS vios = new VIOS("Test");
            int changed = 0;
            vios.Device_Changed += (o, e) => changed++;
            byte[] text = System.Text.Encoding.ASCII.GetBytes("PSU1_CTRL_2024_05_01\0");
            // The reply holds 11 header bytes, the NUL-terminated text, and two trailing bytes
            // left at zero. The third byte counts the 8 bytes after it plus the text.
            byte[] reply = new byte[11 + text.Length + 2];
            new byte[] { 1, 17, (byte)(8 + text.Length), 7, 2, 3, 4, 5, 1, 6, 9 }.CopyTo(reply, 0);
            text.CopyTo(reply, 11);

            Assert.True(vios.device.Set(reply, reply.Length));
            Device d = vios.device;
            // The text splits at its first two underscores into hardware, software and creation
            // parts, and the owner name comes from the VIOS constructor.
            Assert.Equal(new object[] { 2u, 3u, 4u, 5u, 1u, 6u, 9u, "PSU1", "CTRL", "2024_05_01", "Test" },
                new object[] { d.BootVersion, d.BootUpdate, d.BootRepair, d.DeviceSW, d.DeviceVersion, d.DeviceUpdate, d.DeviceRepair, d.InfoHW, d.InfoSW, d.InfoCreate, d.OwnerName });
            Assert.Equal(1, changed);
            // Setting an identical reply succeeds again but raises no second Device_Changed.
            Assert.True(vios.device.Set(reply, reply.Length));
            Assert.Equal(1, changed);

            Assert.False(vios.device.Set(reply, reply.Length - 1));
            // Changing the function byte from 17 to 3 makes the reply unacceptable, as does a
            // length one byte short.
            reply[1] = 3;
            Assert.False(vios.device.Set(reply, reply.Length));
            // Reset clears the parsed fields and raises Device_Changed, bringing the count to two.
            vios.device.Reset();
            Assert.Equal("", d.InfoHW);
            Assert.Equal(2, changed);
        }
    }
}
