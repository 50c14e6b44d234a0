// The engine stand-in, the tables and the player are static: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Fishing.Tests
{
    static class Setup
    {
        // The licence server and the IP lookup that the code names are pointed at this machine, where nothing answers.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void PointNetworkAtThisMachine() => System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9");
    }
}
