/*
 * Checks three helpers from the Toolkits library. The A* path finder runs on small graphs of nodes
 * laid out in a row, and its result is read as node numbers from the end back to the start. Money
 * text conversion is checked under a fixed culture. The serial downloader is given URIs on a
 * private single-threaded synchronization context and fetches them from a local HTTP server, and
 * the test waits until the URIs have loaded in priority order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Toolkits.AStar;
using Toolkits.Auxiliary;
using Toolkits.DownloadHelper;
using Xunit;

public class ToolkitsTests
{
    // Nodes at (i, 0) joined by the given edges in both directions; all passable.
    static List<PathNodeGraph> Graph(int count, params int[] edges)
    {
        var nodes = Enumerable.Range(0, count).Select(i => new PathNodeGraph { X = i, NextNodes = new List<int>(), block = 1 }).ToList();
        // The edges array holds pairs of node numbers, read two at a time.
        for (int i = 0; i < edges.Length; i += 2)
        {
            nodes[edges[i]].NextNodes.Add(edges[i + 1]);
            nodes[edges[i + 1]].NextNodes.Add(edges[i]);
        }
        return nodes;
    }

    static List<int> Route(List<PathFinderNode> path) => path.Select(n => n.NodeNum).ToList();

    [Fact]
    public void FindPath_ReturnsChainFromEndToStart()
    {
        var path = new PathFinderGraph(Graph(4, 0, 1, 1, 2, 2, 3)).FindPath(0, 3);
        Assert.Equal(new[] { 3, 2, 1, 0 }, Route(path));
        // G is the number of steps from the start: 3 at the end node and 0 at the start node.
        Assert.Equal(new[] { 3, 2, 1, 0 }, path.Select(n => n.G));
        // ParentNum is the previous node on the route, and the start node 0 has itself as its
        // parent.
        Assert.Equal(new[] { 2, 1, 0, 0 }, path.Select(n => n.ParentNum));
    }

    [Fact]
    public void FindPath_RoutesRoundBlockedNode_NullWhenUnreachableOrOverLimit()
    {
        // 0-1-3 is short but 1 is blocked; 0-2-4-3 goes round.
        var nodes = Graph(5, 0, 1, 1, 3, 0, 2, 2, 4, 4, 3);
        nodes[1].block = 0;
        // Blocking node 1 forces the longer route 0-2-4-3, which is listed from the end.
        Assert.Equal(new[] { 3, 4, 2, 0 }, Route(new PathFinderGraph(nodes).FindPath(0, 3)));
        nodes[4].block = 0;
        Assert.Null(new PathFinderGraph(nodes).FindPath(0, 3));

        // A SearchLimit of 1 ends the search before node 3 is reached, while a limit of 2 is
        // enough for the three-step chain.
        var chain = new PathFinderGraph(Graph(4, 0, 1, 1, 2, 2, 3)) { SearchLimit = 1 };
        Assert.Null(chain.FindPath(0, 3));
        chain.SearchLimit = 2;
        Assert.NotNull(chain.FindPath(0, 3));
    }

    [Fact]
    public void FindPath_KeepsFindingAfterMarkersWrap()
    {
        var finder = new PathFinderGraph(Graph(4, 0, 1, 1, 2, 2, 3));
        // One finder runs 126 searches from node 0 to itself before a real search, so the state it
        // keeps between searches must not stop the later search.
        for (int i = 1; i < 127; i++)
            finder.FindPath(0, 0); // touches node 0 only
        Assert.Equal(new[] { 3, 2, 1, 0 }, Route(finder.FindPath(0, 3)));
    }

    [Fact]
    public void MoneyText_ConvertsBothWays()
    {
        var old = Thread.CurrentThread.CurrentCulture;
        // NumToMoney writes the culture's currency symbol and decimals, so under en-US 12.5
        // becomes $12.500.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        try
        {
            // The ¥ sign and the thousands separators are dropped, and the decimals are kept as
            // written.
            Assert.Equal("1234.50", StringConvert.MoneyToNum("¥1,234.50"));
            Assert.Equal("1234.5", StringConvert.MoneyToNum("1,234.5"));
            // Any other character after the digits, or a string with no number, gives an empty
            // string.
            Assert.Equal("", StringConvert.MoneyToNum("¥12元"));
            Assert.Equal("", StringConvert.MoneyToNum("abc"));
            Assert.Equal("$12.500", StringConvert.NumToMoney("12.5"));
            Assert.Equal("", StringConvert.NumToMoney("¥12.5"));
        }
        finally
        {
            // Restoring the culture keeps the change from reaching other tests that run on this
            // thread.
            Thread.CurrentThread.CurrentCulture = old;
        }
    }

    class Loaded : DownloadBase
    {
        /// <summary>
        /// The subclass exists only to reach the downloader's shared list of loaded URIs.
        /// </summary>
        public static List<string> Uris => loadedUri;
    }

    // One thread that runs posted work in turn, as the client's UI thread does: the downloader is
    // called there, and WebClient posts its completions back to it.
    class UiThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public UiThread()
        {
            new Thread(() =>
            {
                // The worker installs this context as its own, so completions posted from work run
                // here return to the same queue.
                SetSynchronizationContext(this);
                foreach (var work in queue.GetConsumingEnumerable())
                    work();
            }) { IsBackground = true }.Start();
        }

        public override void Post(SendOrPostCallback callback, object state) => queue.Add(() => callback(state));

        public T Run<T>(Func<T> work)
        {
            var done = new TaskCompletionSource<T>();
            // Run blocks the caller until the worker produces the result, so shared state is read
            // on the worker thread.
            queue.Add(() => done.SetResult(work()));
            return done.Task.Result;
        }
    }

    [Fact]
    public void SerialDownloader_LoadsQueueByPriority_OneAtATime()
    {
        // Port 0 makes the system pick a free port. The probe is then stopped so the HTTP server
        // can take that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        var server = new HttpListener();
        server.Prefixes.Add(root);
        server.Start();
        new Thread(() =>
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                try { context = server.GetContext(); }
                catch (HttpListenerException) { return; }
                if (context.Request.Url.AbsolutePath == "/missing.png")
                    context.Response.StatusCode = 404;
                // Every answer carries a 64 KB body, including the 404.
                byte[] body = new byte[64 * 1024];
                // The downloader closes each stream unread, which may reset the connection mid-body.
                try
                {
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (IOException) { }
            }
        }) { IsBackground = true }.Start();
        var ui = new UiThread();
        List<string> loaded() => ui.Run(() => Loaded.Uris.ToList());
        try
        {
            ui.Post(delegate
            {
                // first.png is added while nothing is loading, so it starts at once. The other two
                // wait, and Highest then goes before Low.
                SerialDownloader.AddUri(root + "first.png", DownloadPriority.Normal);
                SerialDownloader.AddUri(root + "low.png", DownloadPriority.Low);
                SerialDownloader.AddUri(root + "highest.png", DownloadPriority.Highest);
            }, null);
            // The loop polls for up to about ten seconds, 100 × 100 ms.
            for (int i = 0; i < 100 && loaded().Count < 3; i++)
                Thread.Sleep(100);
            Assert.Equal(new[] { root + "first.png", root + "highest.png", root + "low.png" }, loaded());
            Assert.Empty(SerialDownloader.WaitingUri);
            Assert.Equal(0, DownloadBase.Error);

            // A failed download gives up its turn: the next one loads.
            ui.Post(delegate
            {
                SerialDownloader.AddUri(root + "missing.png", DownloadPriority.Normal);
                SerialDownloader.AddUri(root + "after.png", DownloadPriority.Low);
            }, null);
            for (int i = 0; i < 100 && loaded().Count < 4; i++)
                Thread.Sleep(100);
            Assert.Equal(root + "after.png", loaded().Last());
            // The 404 for missing.png raised the error count to 1, and after.png still loaded.
            Assert.Equal(1, DownloadBase.Error);
        }
        finally
        {
            // Closing the server makes GetContext throw, which ends the server thread.
            server.Close();
        }
    }
}
