// Stand-in for the GalleVio web service (not available here): the console start.
// GalleVioServer.exe [dataFolder] [port] [loginId:password ...]; a login id given is added to Account.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GalleVioServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 1 ? int.Parse(args[1]) : 8731;
            using (var server = new Server(args.Length > 0 ? args[0] : "GalleVioData", port))
            {
                foreach (var account in args.Skip(2).Select(x => x.Split(new[] { ':' }, 2)))
                    server.Store.Put("Account", account[0], new JObject { ["Id"] = account[0], ["Password"] = account[1] });
                server.Start();
                Console.WriteLine($"GalleVioServer listening on {server.Url}");
                if (Console.IsInputRedirected) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                Console.ReadLine();
            }
        }
    }
}
