using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The programs keep static state (forms, ports, schemes): run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestFramework("BRIRAVAN.Tests.QuitSink", "BRIRAVAN.Tests")]

namespace BRIRAVAN.Tests
{
    /// <summary>
    /// xunit's framework, started before any test. Mono's Application.Exit posts its quit message
    /// to the thread that first used Windows Forms (the owner of its hidden foster window), from
    /// whatever thread it is called; that thread's next modal dialog or message loop would end at
    /// once. Here a thread of its own is that first user and ends, so the quits that GalraTra's
    /// start window posts (G1, G11) reach no test's thread.
    /// </summary>
    public class QuitSink : XunitTestFramework
    {
        static QuitSink()
        {
            Thread owner = new Thread(() => new Control().Dispose());
            owner.Start();
            owner.Join();
        }

        public QuitSink(IMessageSink messageSink) : base(messageSink) { }
    }
}
