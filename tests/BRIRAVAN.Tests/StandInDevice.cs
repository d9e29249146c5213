using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace BRIRAVAN.Tests
{
    /// <summary>
    /// Test helper: the stand-in device (stubs/Device, StandInDevice.exe) on a fresh socat pty
    /// pair under a temp directory. The program under test opens <see cref="Port"/>.
    /// table is the text of the stand-in's table file (see the top of stubs/Device/Device.cs);
    /// file paths in it are taken relative to <see cref="Dir"/> (absolute paths work too).
    /// </summary>
    public sealed class StandInDevice : IDisposable
    {
        public string Dir { get; }
        public string Port { get; }
        readonly Process socat, device;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();

        public StandInDevice(string table = "", byte unit = 1)
        {
            Dir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            string a = Path.Combine(Dir, "devA");
            Port = Path.Combine(Dir, "devB");
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={a} pty,raw,echo=0,link={Port}") { UseShellExecute = false });
            for (int i = 0; i < 500 && !(File.Exists(a) && File.Exists(Port)); i++) Thread.Sleep(10);

            File.WriteAllText(Path.Combine(Dir, "table.txt"), table);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInDevice.exe");
            device = new Process { StartInfo = new ProcessStartInfo("mono", $"\"{exe}\" {a} {unit} table.txt")
            {
                UseShellExecute = false, WorkingDirectory = Dir, RedirectStandardInput = true, RedirectStandardOutput = true
            } };
            device.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
            device.Start();
            device.BeginOutputReadLine();
            if (WaitLine("ready", 10000) == null) throw new InvalidOperationException("stand-in device did not start");
        }

        /// <summary>Next output line of the stand-in that starts with prefix ("EXP" after the
        /// report was acknowledged), or null after ms milliseconds.</summary>
        public string WaitLine(string prefix, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (lines.TryTake(out string line, Math.Max(0, ms - (int)sw.ElapsedMilliseconds)))
                if (line.StartsWith(prefix)) return line;
            return null;
        }

        /// <summary>The device pushes its text report in place of the next 0xF8 reply.</summary>
        public void Report() => device.StandardInput.WriteLine("report");

        /// <summary>The flash image, 1 MB from 0x08000000.</summary>
        public byte[] Flash() => Dump("dump");

        /// <summary>The data memory (act), 64 KB from address 0.</summary>
        public byte[] Act() => Dump("dumpact");

        byte[] Dump(string command)
        {
            string file = Path.Combine(Dir, command + ".bin");
            device.StandardInput.WriteLine(command + " " + file);
            if (WaitLine("dumped", 5000) == null) throw new InvalidOperationException("stand-in device did not dump");
            return File.ReadAllBytes(file);
        }

        public void Dispose()
        {
            try { device.StandardInput.Close(); } catch { }
            if (!device.WaitForExit(2000)) device.Kill();
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit(2000);
            try { Directory.Delete(Dir, true); } catch { }
        }
    }
}
