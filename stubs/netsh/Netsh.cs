// Stand-in for Windows' netsh, for the two calls PrismService makes at start: "http add sslcert
// ipport=… certhash=… appid=…" and "http delete sslcert ipport=…". Windows keeps these HTTPS
// certificate bindings for HTTP.sys; this machine has none, so the stand-in keeps them, one line
// per ipport, in netsh-sslcert.txt in its working directory and answers as netsh does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Netsh
{
    static class Program
    {
        static int Main(string[] args)
        {
            const string store = "netsh-sslcert.txt";
            var options = args.Skip(3).Select(a => a.Split(new[] { '=' }, 2)).Where(a => a.Length == 2).ToDictionary(a => a[0], a => a[1]);
            if (args.Length < 3 || args[0] != "http" || args[2] != "sslcert" || !options.ContainsKey("ipport"))
            {
                Console.WriteLine("The following command was not found: {0}", string.Join(" ", args));
                return 1;
            }
            var bindings = File.Exists(store) ? File.ReadAllLines(store).ToList() : new List<string>();
            string key = "ipport=" + options["ipport"] + " ";
            bool exists = bindings.Any(b => b.StartsWith(key));
            if (args[1] == "add")
            {
                if (exists)
                {
                    Console.WriteLine("SSL Certificate add failed, Error: 183 Cannot create a file when that file already exists.");
                    return 1;
                }
                bindings.Add(string.Join(" ", args.Skip(3)) + " ");
                Console.WriteLine("SSL Certificate successfully added");
            }
            else if (args[1] == "delete")
            {
                if (!exists)
                {
                    Console.WriteLine("SSL Certificate deletion failed, Error: 2 The system cannot find the file specified.");
                    return 1;
                }
                bindings.RemoveAll(b => b.StartsWith(key));
                Console.WriteLine("SSL Certificate successfully deleted");
            }
            else
                return 1;
            File.WriteAllLines(store, bindings);
            return 0;
        }
    }
}
