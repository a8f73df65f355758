// Stand-in for Visual Studio's database unit testing (Microsoft.VisualStudio.TeamSystem.Data.UnitTesting),
// which NuGet does not serve. DeployDatabaseProject creates each SQLite database that the test project's
// App.config lists from its schema scripts; GenerateData runs the seed scripts into it.
using System;
using System.Configuration;
using System.IO;
using Mono.Data.Sqlite;

namespace Microsoft.VisualStudio.TeamSystem.Data.UnitTesting
{
    public class DatabaseTestClass
    {
        public static DatabaseTestService TestService = new DatabaseTestService();
    }

    public class DatabaseTestService
    {
        // App.config: DatabaseProjects = "A;B"; per project A.Database (file), A.Schema and A.Data (scripts, ';'-separated),
        // paths relative to the test assembly's folder.
        public void DeployDatabaseProject()
        {
            foreach (string project in Projects())
            {
                string file = PathOf(ConfigurationManager.AppSettings[project + ".Database"]);
                if (File.Exists(file))
                    File.Delete(file);
                SqliteConnection.CreateFile(file);
                RunScripts(file, ConfigurationManager.AppSettings[project + ".Schema"]);
            }
        }

        public void GenerateData()
        {
            foreach (string project in Projects())
                RunScripts(PathOf(ConfigurationManager.AppSettings[project + ".Database"]), ConfigurationManager.AppSettings[project + ".Data"]);
        }

        private static string[] Projects()
        {
            return (ConfigurationManager.AppSettings["DatabaseProjects"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string PathOf(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        private static void RunScripts(string file, string scripts)
        {
            using (var conn = new SqliteConnection("Data Source=" + file))
            {
                conn.Open();
                foreach (string script in (scripts ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = File.ReadAllText(PathOf(script));
                        cmd.ExecuteNonQuery();
                    }
            }
        }
    }
}
