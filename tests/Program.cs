using System.Threading;
using Xunit.Runner.InProc.SystemConsole;

// The test runner's own entry point. After a run xunit starts a watchdog on a pool thread; Mono can
// abort while shutting down if that thread is still starting its timer, so give it a moment first.
public static class Program
{
    public static int Main(string[] args)
    {
        var result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
        Thread.Sleep(500);
        return result;
    }
}
