using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("EltaDor.Tests.UiThreadTestFramework", "EltaDor.Tests")]
[assembly: TestCollectionOrderer("EltaDor.Tests.ClassNameOrder", "EltaDor.Tests")]

namespace EltaDor.Tests
{
    /// <summary>
    /// Runs every test on one thread that pumps the windows' messages, as the program runs its windows on its UI thread.
    /// xunit ran each test on whichever pool thread was free; a window a test made then belonged to a pool thread, which
    /// later ran the feed's updates into it without marshalling while the next test drew on another thread, and the two
    /// corrupted libgdiplus's heap (a native crash, after which the runner hung).
    /// </summary>
    public class UiThreadTestFramework : XunitTestFramework
    {
        public UiThreadTestFramework(IMessageSink messageSink) : base(messageSink)
        {
        }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assemblyName)
        {
            return new Executor(assemblyName, SourceInformationProvider, DiagnosticMessageSink);
        }

        class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName assemblyName, ISourceInformationProvider sourceInformationProvider, IMessageSink diagnosticMessageSink)
                : base(assemblyName, sourceInformationProvider, diagnosticMessageSink)
            {
            }

            protected override void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink executionMessageSink, ITestFrameworkExecutionOptions executionOptions)
            {
                Thread ui = new Thread(() =>
                {
                    // the runner's continuations come back to this thread through its message queue
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    Watchdog watchdog = new Watchdog(executionMessageSink, SynchronizationContext.Current);
                    using (XunitTestAssemblyRunner runner = new XunitTestAssemblyRunner(TestAssembly, testCases, DiagnosticMessageSink, watchdog, executionOptions))
                    {
                        Task run = runner.RunAsync();
                        while (!run.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(1);
                        }
                    }
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Name = Watchdog.ThreadName;
                ui.Start();
            }
        }
    }

    /// <summary>
    /// A test that waits on a message box or dialog no one answers, or on a lock, would hold the run until tests/run.sh
    /// kills it, with nothing to tell where. Past a while the watchdog writes to stuck.txt beside the tests, which run.sh prints,
    /// where the UI thread waits and the windows open, and closes the modal ones so the run goes on; when the UI thread
    /// does not take its messages, SIGQUIT has Mono write every thread's stack to the runner's output.
    /// </summary>
    class Watchdog : LongLivedMarshalByRefObject, IMessageSink
    {
        internal const string ThreadName = "EltaDor tests' UI thread";
        static readonly TimeSpan StuckAfter = TimeSpan.FromSeconds(90);
        static readonly string Report = Path.Combine(Path.GetDirectoryName(typeof(Watchdog).Assembly.Location), "stuck.txt");
        readonly IMessageSink _next;
        readonly SynchronizationContext _ui;
        volatile string _test;
        DateTime _started;

        public Watchdog(IMessageSink next, SynchronizationContext ui)
        {
            _next = next;
            _ui = ui;
            new Thread(Watch) { IsBackground = true }.Start();
        }

        public bool OnMessage(IMessageSinkMessage message)
        {
            if (message is ITestStarting)
            {
                _started = DateTime.UtcNow;
                _test = ((ITestStarting)message).Test.DisplayName;
            }
            else if (message is ITestFinished)
                _test = null;
            return _next.OnMessage(message);
        }

        void Watch()
        {
            while (true)
            {
                Thread.Sleep(5000);
                string test = _test;
                if (test == null || DateTime.UtcNow - _started < StuckAfter)
                    continue;
                _started = DateTime.UtcNow;
                ManualResetEvent answered = new ManualResetEvent(false);
                _ui.Post(delegate
                {
                    string windows = string.Join(Environment.NewLine, Application.OpenForms.Cast<Form>().Select(f => "  " + f.GetType().FullName
                        + (f.Modal ? " (modal)" : "") + " '" + f.Text + "': " + string.Join(" | ", f.Controls.Cast<Control>().Select(c => c.Text)
                        .Concat(new[] { Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f)) }).Where(t => t != ""))));
                    File.AppendAllText(Report, test + " still runs after " + StuckAfter.TotalSeconds + " s; open windows:" + Environment.NewLine
                        + windows + Environment.NewLine + "the UI thread waits in:" + Environment.NewLine
                        + string.Join(Environment.NewLine, Environment.StackTrace.Split('\n').Where(frame => frame.Contains(" EltaDor.") && !frame.Contains("Watchdog")).Take(12)) + Environment.NewLine);
                    answered.Set();
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        modal.DialogResult = DialogResult.Cancel;
                }, null);
                if (!answered.WaitOne(TimeSpan.FromSeconds(15)))
                {
                    File.AppendAllText(Report, test + " still runs after " + StuckAfter.TotalSeconds + " s, and the UI thread takes no messages: see the thread dump in the runner's output" + Environment.NewLine);
                    Process.Start("kill", "-QUIT " + Process.GetCurrentProcess().Id).WaitForExit();
                }
            }
        }
    }

    /// <summary>
    /// Runs the test classes in the order of their names. xunit's own order follows a hash of the test
    /// assembly's path, so each clone ran the classes in another order.
    /// </summary>
    public class ClassNameOrder : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(collection => collection.DisplayName, StringComparer.Ordinal);
        }
    }
}
