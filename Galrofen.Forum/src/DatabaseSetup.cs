/*
 * Before any test in the assembly runs, MSTest calls the assembly-initialize method once, which
 * deploys the database project and then generates its data.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TeamSystem.Data.UnitTesting;

namespace Galrofen.Forum
{
    [TestClass]
    public class DatabaseSetup
    {
        [AssemblyInitialize]
        public static void IntializeAssembly(TestContext ctx)
        {
            // Deployment comes first so data generation has the deployed database to fill.
            DatabaseTestClass.TestService.DeployDatabaseProject();
            DatabaseTestClass.TestService.GenerateData();
        }
    }
}
