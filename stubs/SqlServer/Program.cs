// SQL Server stand-in (TDS front end): start-up; creates the SQLite file from a T-SQL script when new, then listens.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string port = "1433", db = null, init = null, user = "sa", password = "";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = args[i + 1]; break;
                    case "--db": db = args[i + 1]; break;
                    case "--init": init = args[i + 1]; break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                }
            }
            if (db == null)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn --port N --db <sqlite file> [--init <T-SQL script>] --user U --password P");
                return 2;
            }
            bool create = init != null && !File.Exists(db);
            var engine = new TsqlEngine(db);
            if (create)
            {
                // Like sqlcmd, lines reading GO split the script into batches, but here GO must
                // stand alone on its line, so GO with a repeat count such as GO 5 splits nothing,
                // where sqlcmd runs the batch that many times.
                string[] batches = Regex.Split(File.ReadAllText(init), @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                int errors = 0;
                using (ISqlSession s = engine.OpenSession())
                {
                    for (int i = 0; i < batches.Length; i++)
                    {
                        if (batches[i].Trim().Length == 0)
                            continue;
                        try
                        {
                            foreach (StatementResult r in s.ExecuteBatch(batches[i], new SqlParam[0]))
                            {
                                if (r is ErrorResult e)
                                {
                                    Console.Error.WriteLine("batch " + (i + 1) + ": error " + e.Number + ": " + e.Message);
                                    errors++;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Console.Error.WriteLine("batch " + (i + 1) + ": " + e.Message);
                            errors++;
                        }
                    }
                }
                if (errors > 0)
                {
                    File.Delete(db);
                    return 1;
                }
            }
            var server = new TdsServer(engine, user, password);
            server.Start(int.Parse(port));
            Console.WriteLine("listening on 127.0.0.1:" + port);
            server.Run();
            return 0;
        }
    }
}
