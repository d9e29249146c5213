// Stand-in for the real serial devices that GalraTra and RenteNex talk to. It is a plain
// stand-in, not a rebuilt device: it serves one end of a pseudo-terminal pair made by
//   socat pty,raw,echo=0,link=/tmp/devA pty,raw,echo=0,link=/tmp/devB
// and the program opens the other end. Every reply is computed from the request and the
// in-memory tables / flash image and goes out in one write().
//
//   mono StandInDevice.exe <port> <unit address> [<table file>] [<dump file>]
//
// It answers (a request is the bytes that arrive before a gap of 15 ms):
// - Modbus RTU at <unit address> (CRC-16/MODBUS): 1/2 read coils/discrete inputs (bits LSB
//   first), 3/4 read holding/input registers (big-endian), 5/6/16 write (echo), 17 report slave
//   ID: unit, 17, N, 7, boot v.u.r, SW, v.u.r, "HW_SW_Create" ended by 0, CRC. Unknown
//   function: exception 1. Unset table entries read as 0.
// - The device's own boot loader at 0xF8, present when the flash holds a boot loader image
//   ("FiRmWaRe" header with SW 7): 0x11 identify (main program info from the other header),
//   0xFE 0x40 memory map from the main header (0xFE 0x20 reset: echo), 0xFB erase (echo),
//   0xFD write (address + 16-bit sum), 0xFC read. Flash is 1 MB at 0x08000000; addresses below
//   64 KB are the data memory (act).
// - The STM32 system boot loader, entered with 0x7F (ACK 0x79, NACK 0x1F): 0x02 get ID, 0x11
//   read memory, 0x43 erase / 0x44 extended erase (which of the two depends on the product ID),
//   0x31 write memory, 0x82 readout protect, 0x92 readout unprotect (mass erase); after 0x82/0x92
//   it resets (leaves the boot loader). A Modbus/0xF8 frame with a good CRC also leaves it: that
//   stands for the reset into the program a user does by hand.
//
// Table file, one "kind address=value" a line, '#' starts a comment:
//   coil 3=1   di 0=1            coils, discrete inputs
//   hr 100=5   ir 7=1234         holding, input registers; a value beyond 16 bits or with a '.'
//                                (float) fills two registers, high word first
//   id boot=1.0.2  id sw=5  id version=2.1.0  id text=HW_SW_Create   function 17 reply
//   id vc=1234                   serial number in the text report
//   id pid=414                   STM32 product ID (hex) for get ID, default 414
//   id rdp=1                     flash starts readout-protected
//   flash 8000000=boot.bin       load a file into flash at a hex address (path relative to
//   act 0=act.bin                the table file), or into the data memory
//
// Standard input, one command a line (the answer is printed on standard output):
//   report        push the text report ("  \r\n", v.c.<vc>, ...) in place of the reply to the
//                 next 0xF8 request, then answer nothing until "EXP\r\n" arrives (prints "EXP")
//   dump <file>   write the flash image (prints "dumped <file>")
//   dumpact <file> write the data memory (prints "dumped <file>")
//   quit or end of input: exit, writing the flash image to <dump file> if given.
// It prints "ready <port>" once it serves the port.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace StandInDevice
{
    static class Program
    {
        const uint FLASH = 0x08000000;
        const byte ACK = 0x79, NACK = 0x1F;
        static readonly byte[] flash = new byte[0x100000], act = new byte[0x10000];
        static readonly Dictionary<int, bool> coil = new Dictionary<int, bool>(), di = new Dictionary<int, bool>();
        static readonly Dictionary<int, ushort> hr = new Dictionary<int, ushort>(), ir = new Dictionary<int, ushort>();
        static readonly Dictionary<string, string> id = new Dictionary<string, string>();
        static readonly object sync = new object();
        static byte unit;
        static string boot;          // system boot loader state, null when not in it
        static uint bootAddr;
        static bool rdp, report, waitExp;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: StandInDevice.exe <port> <unit address> [<table file>] [<dump file>]");
                return 1;
            }
            Fill(flash, 0, flash.Length);
            Fill(act, 0, act.Length);
            unit = byte.Parse(args[1]);
            if (args.Length > 2) Load(args[2]);
            rdp = Id("rdp", "0") == "1";

            var rx = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            var tx = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            var chunks = new BlockingCollection<byte[]>();
            new Thread(() =>
            {
                var b = new byte[4096];
                int n;
                while ((n = rx.Read(b, 0, b.Length)) > 0) chunks.Add(b.Take(n).ToArray());
            }) { IsBackground = true }.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var f = new List<byte>(chunks.Take());
                    while (chunks.TryTake(out byte[] c, 15)) f.AddRange(c);
                    byte[] reply;
                    lock (sync) reply = Answer(f.ToArray());
                    if (reply == null) continue;
                    tx.Write(reply, 0, reply.Length);
                    tx.Flush();
                }
            }) { IsBackground = true }.Start();

            Console.WriteLine("ready " + args[0]);
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                lock (sync)
                {
                    if (line.Trim() == "report") report = true;
                    else if (line.StartsWith("dump ")) Dump(line.Substring(5).Trim(), flash);
                    else if (line.StartsWith("dumpact ")) Dump(line.Substring(8).Trim(), act);
                }
            }
            lock (sync) if (args.Length > 3) Dump(args[3], flash);
            return 0;
        }

        static void Dump(string file, byte[] mem)
        {
            File.WriteAllBytes(file, mem);
            Console.WriteLine("dumped " + file);
        }

        static void Load(string file)
        {
            foreach (string raw in File.ReadAllLines(file))
            {
                string s = raw.Split('#')[0].Trim();
                int sp = s.IndexOf(' '), eq = s.IndexOf('=');
                if (sp < 0 || eq < sp) continue;
                string kind = s.Substring(0, sp), key = s.Substring(sp + 1, eq - sp - 1).Trim(), val = s.Substring(eq + 1).Trim();
                switch (kind)
                {
                    case "coil": coil[int.Parse(key)] = val != "0"; break;
                    case "di": di[int.Parse(key)] = val != "0"; break;
                    case "hr": SetRegs(hr, int.Parse(key), val); break;
                    case "ir": SetRegs(ir, int.Parse(key), val); break;
                    case "id": id[key] = val; break;
                    case "flash":
                    case "act":
                        byte[] b = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), val));
                        uint a = Convert.ToUInt32(key, 16);
                        Array.Copy(b, 0, kind == "flash" ? flash : act, kind == "flash" ? a - FLASH : a, b.Length);
                        break;
                }
            }
        }

        static void SetRegs(Dictionary<int, ushort> t, int a, string val)
        {
            long v;
            if (val.Contains('.')) v = BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(val, CultureInfo.InvariantCulture)), 0);
            else v = long.Parse(val);
            if (v >= -32768 && v <= 65535 && !val.Contains('.')) { t[a] = (ushort)v; return; }
            t[a] = (ushort)(v >> 16);
            t[a + 1] = (ushort)v;
        }

        static string Id(string key, string def) => id.TryGetValue(key, out string v) ? v : def;

        static void Fill(byte[] m, long off, long n)
        {
            for (long i = 0; i < n; i++) m[off + i] = 0xFF;
        }

        // ---------------- frames ----------------

        static ushort Crc(byte[] f, int n)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                crc ^= f[i];
                for (int k = 0; k < 8; k++) crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }

        static byte[] WithCrc(List<byte> r)
        {
            ushort crc = Crc(r.ToArray(), r.Count);
            r.Add((byte)crc);
            r.Add((byte)(crc >> 8));
            return r.ToArray();
        }

        static bool IsFrame(byte[] f) =>
            f.Length >= 4 && (f[0] == 0xF8 || f[0] == unit) && Crc(f, f.Length - 2) == (f[f.Length - 2] | f[f.Length - 1] << 8);

        static uint BE32(byte[] f, int p) => (uint)(f[p] << 24 | f[p + 1] << 16 | f[p + 2] << 8 | f[p + 3]);

        static void PutBE32(List<byte> r, uint v)
        {
            r.Add((byte)(v >> 24)); r.Add((byte)(v >> 16)); r.Add((byte)(v >> 8)); r.Add((byte)v);
        }

        static byte[] Answer(byte[] f)
        {
            if (waitExp)
            {
                if (Encoding.ASCII.GetString(f) == "EXP\r\n")
                {
                    waitExp = false;
                    Console.WriteLine("EXP");
                }
                return null;
            }
            if (boot != null)
            {
                byte[] r = SystemBoot(f);
                if (r != null) return r;
            }
            else if (f.Length == 1 && f[0] == 0x7F)
            {
                boot = "cmd";
                return new[] { ACK };
            }
            if (!IsFrame(f)) return null;
            return f[0] == 0xF8 ? OwnBoot(f) : Modbus(f);
        }

        // ---------------- Modbus RTU ----------------

        static byte[] Modbus(byte[] f)
        {
            int fn = f[1];
            var r = new List<byte> { unit, (byte)fn };
            if (fn == 17)
            {
                byte[] text = Encoding.ASCII.GetBytes(Id("text", "") + "\0");
                r.Add((byte)(8 + text.Length));
                r.Add(7);
                r.AddRange(Version("boot"));
                r.Add(byte.Parse(Id("sw", "0")));
                r.AddRange(Version("version"));
                r.AddRange(text);
                return WithCrc(r);
            }
            if (f.Length < 8) return null;
            int a = f[2] << 8 | f[3], n = f[4] << 8 | f[5];
            switch (fn)
            {
                case 1:
                case 2:
                    var bits = fn == 1 ? coil : di;
                    r.Add((byte)((n + 7) / 8));
                    for (int i = 0; i < (n + 7) / 8; i++)
                    {
                        byte b = 0;
                        for (int k = 0; k < 8 && i * 8 + k < n; k++)
                            if (bits.TryGetValue(a + i * 8 + k, out bool on) && on) b |= (byte)(1 << k);
                        r.Add(b);
                    }
                    break;
                case 3:
                case 4:
                    var regs = fn == 3 ? hr : ir;
                    r.Add((byte)(2 * n));
                    for (int i = 0; i < n; i++)
                    {
                        regs.TryGetValue(a + i, out ushort v);
                        r.Add((byte)(v >> 8));
                        r.Add((byte)v);
                    }
                    break;
                case 5:
                    coil[a] = f[4] == 0xFF;
                    r.AddRange(f.Skip(2).Take(4));
                    break;
                case 6:
                    hr[a] = (ushort)n;
                    r.AddRange(f.Skip(2).Take(4));
                    break;
                case 16:
                    for (int i = 0; i < n && 8 + 2 * i < f.Length - 2; i++) hr[a + i] = (ushort)(f[7 + 2 * i] << 8 | f[8 + 2 * i]);
                    r.AddRange(f.Skip(2).Take(4));
                    break;
                default:
                    r[1] |= 0x80;
                    r.Add(1);
                    break;
            }
            return WithCrc(r);
        }

        static byte[] Version(string key) => Id(key, "0.0.0").Split('.').Select(byte.Parse).ToArray();

        // ---------------- the device's own boot loader (0xF8) ----------------

        // Offset of the data after a "FiRmWaRe" header tag in flash whose SW byte is (or, for the
        // main program, is not) 7, -1 if none. The header is little-endian: CRC, start, stop,
        // start/stop without CRC, start/stop backup, SW, version, update, repair, HW[16], SW[16],
        // create[24].
        static int Header(bool bootLoader)
        {
            byte[] tag = Encoding.ASCII.GetBytes("FiRmWaRe");
            for (int p = 0; p + 8 + 88 <= flash.Length; p++)
            {
                if (flash[p] != tag[0]) continue;
                int k = 1;
                while (k < 8 && flash[p + k] == tag[k]) k++;
                if (k == 8 && (flash[p + 8 + 28] == 7) == bootLoader) return p + 8;
            }
            return -1;
        }

        static uint LE32(int p) => BitConverter.ToUInt32(flash, p);

        static string Str(int p, int max)
        {
            int n = 0;
            while (n < max && flash[p + n] != 0) n++;
            return Encoding.ASCII.GetString(flash, p, n);
        }

        // The memory an address of the boot loader's frames lies in, or null when out of range.
        static byte[] Mem(uint a, int n, out int off)
        {
            off = (int)(a - FLASH);
            if (a >= FLASH && a - FLASH + n <= flash.Length) return flash;
            off = (int)a;
            return a + n <= act.Length ? act : null;
        }

        static byte[] OwnBoot(byte[] f)
        {
            int b = Header(true), m = Header(false), off;
            if (b < 0) return null;
            if (report)
            {
                report = false;
                waitExp = true;
                return Encoding.ASCII.GetBytes(Report(m));
            }
            var r = new List<byte> { 0xF8, f[1] };
            byte[] mem;
            switch (f[1])
            {
                case 0x11:
                    if (m < 0) r.Add(4);
                    r.Add(7);
                    r.AddRange(flash.Skip(b + 29).Take(3));
                    if (m >= 0)
                    {
                        byte[] text = Encoding.ASCII.GetBytes(Str(m + 32, 16) + "_" + Str(m + 48, 16) + "_" + Str(m + 64, 24) + "\0");
                        r.Insert(2, (byte)(8 + text.Length));
                        r.AddRange(flash.Skip(m + 28).Take(4));
                        r.AddRange(text);
                    }
                    break;
                case 0xFE:
                    if (f[3] != 0x40) return f;                 // reset: echo
                    if (m < 0) { r.Add(1); r.Add(f[3]); break; }
                    r.Add(24);
                    PutBE32(r, LE32(m + 4));
                    PutBE32(r, LE32(m + 8));
                    PutBE32(r, LE32(m + 20));
                    PutBE32(r, LE32(m + 24));
                    PutBE32(r, 0);
                    PutBE32(r, LE32(m + 24) - LE32(m + 20));
                    break;
                case 0xFB:
                    uint start = BE32(f, 3), stop = BE32(f, 7);
                    if (stop < start || (mem = Mem(start, (int)(stop - start + 1), out off)) == null) return null;
                    Fill(mem, off, stop - start + 1);
                    return f;
                case 0xFD:
                    int len = f.Length - 9;
                    if ((mem = Mem(BE32(f, 3), len, out off)) == null) return null;
                    Array.Copy(f, 7, mem, off, len);
                    int sum = f.Skip(7).Take(len).Sum(x => x);
                    r.Add(6);
                    r.AddRange(f.Skip(3).Take(4));
                    r.Add((byte)(sum >> 8));
                    r.Add((byte)sum);
                    break;
                case 0xFC:
                    if ((mem = Mem(BE32(f, 3), f[7], out off)) == null) return null;
                    r.Add((byte)(f[7] + 4));
                    r.AddRange(f.Skip(3).Take(4));
                    r.AddRange(mem.Skip(off).Take(f[7]));
                    break;
                default:
                    return null;
            }
            return WithCrc(r);
        }

        static string Report(int m)
        {
            var sb = new StringBuilder("  \r\n");
            sb.Append("v.c." + Id("vc", "0") + "\r\n");
            if (m >= 0)
                sb.Append(Str(m + 32, 16) + "_" + Str(m + 48, 16) + "_" + string.Join(".", flash.Skip(m + 29).Take(3)) + " ( " + Str(m + 64, 24) + " )\r\n");
            foreach (var kv in ir.OrderBy(x => x.Key)) sb.Append("ir " + kv.Key + "=" + kv.Value + "\r\n");
            return sb.ToString();
        }

        // ---------------- STM32 system boot loader ----------------

        static int Pid => Convert.ToInt32(Id("pid", "414"), 16);
        static bool OldErase => new[] { 0x410, 0x412, 0x414, 0x418 }.Contains(Pid);   // STM32F10x: 0x43, others 0x44
        static int PageSize => Pid == 0x410 || Pid == 0x412 || Pid == 0x445 ? 1024 : Pid == 0x416 ? 256 : 2048;

        static byte Xor(byte[] f, int n)
        {
            byte x = 0;
            for (int i = 0; i < n; i++) x ^= f[i];
            return x;
        }

        static void ErasePage(int page)
        {
            if ((page + 1) * PageSize <= flash.Length) Fill(flash, page * PageSize, PageSize);
        }

        // Reply of the system boot loader, or null when the frame is a Modbus/0xF8 frame that
        // leaves it.
        static byte[] SystemBoot(byte[] f)
        {
            string state = boot;
            boot = "cmd";
            int n;
            switch (state)
            {
                case "cmd":
                    if (f.Length == 2 && (f[0] ^ f[1]) == 0xFF)
                        switch (f[0])
                        {
                            case 0x02: return new byte[] { ACK, 1, (byte)(Pid >> 8), (byte)Pid, ACK };
                            case 0x11: if (rdp) break; boot = "raddr"; return new[] { ACK };
                            case 0x31: if (rdp) break; boot = "waddr"; return new[] { ACK };
                            case 0x43: if (rdp || !OldErase) break; boot = "erase"; return new[] { ACK };
                            case 0x44: if (rdp || OldErase) break; boot = "exterase"; return new[] { ACK };
                            case 0x82:
                                boot = null;
                                byte second = rdp ? NACK : ACK;
                                rdp = true;
                                return new[] { ACK, second };
                            case 0x92:
                                boot = null;
                                rdp = false;
                                Fill(flash, 0, flash.Length);
                                return new[] { ACK, ACK };
                        }
                    else if (IsFrame(f))
                    {
                        boot = null;
                        return null;
                    }
                    return new[] { NACK };
                case "raddr":
                case "waddr":
                    if (f.Length != 5 || Xor(f, 4) != f[4]) return new[] { NACK };
                    bootAddr = BE32(f, 0);
                    boot = state == "raddr" ? "rlen" : "wdata";
                    return new[] { ACK };
                case "rlen":
                    n = f[0] + 1;
                    if (f.Length != 2 || (f[0] ^ f[1]) != 0xFF || bootAddr < FLASH || bootAddr - FLASH + n > flash.Length) return new[] { NACK };
                    return new[] { ACK }.Concat(flash.Skip((int)(bootAddr - FLASH)).Take(n)).ToArray();
                case "wdata":
                    n = f[0] + 1;
                    if (f.Length < n + 2 || Xor(f, n + 1) != f[n + 1] || bootAddr < FLASH || bootAddr - FLASH + n > flash.Length) return new[] { NACK };
                    Array.Copy(f, 1, flash, bootAddr - FLASH, n);
                    return new[] { ACK };
                case "erase":
                    if (f.Length == 2 && f[0] == 0xFF && f[1] == 0) { Fill(flash, 0, flash.Length); return new[] { ACK }; }
                    n = f[0] + 1;
                    if (f.Length < n + 2 || Xor(f, n + 1) != f[n + 1]) return new[] { NACK };
                    for (int i = 0; i < n; i++) ErasePage(f[1 + i]);
                    return new[] { ACK };
                case "exterase":
                    n = (f[0] << 8 | f[1]) + 1;
                    if (n >= 0xFFF0) { Fill(flash, 0, flash.Length); return new[] { ACK }; }
                    if (f.Length < 2 * n + 3 || Xor(f, 2 * n + 2) != f[2 * n + 2]) return new[] { NACK };
                    for (int i = 0; i < n; i++) ErasePage(f[2 + 2 * i] << 8 | f[3 + 2 * i]);
                    return new[] { ACK };
            }
            return new[] { NACK };
        }
    }
}
