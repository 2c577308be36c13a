using System;
using System.Collections.Generic;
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
                    using (XunitTestAssemblyRunner runner = new XunitTestAssemblyRunner(TestAssembly, testCases, DiagnosticMessageSink, executionMessageSink, executionOptions))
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
                ui.Start();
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
