using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Core;
using Xunit;
using Xunit.Abstractions;

// The program keeps its state in static classes, so test classes run one after another, and
// always in the same order.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Tests.ByName", "Tests")]

namespace System.Runtime.CompilerServices
{
    // net48 lacks the attribute; the compiler only needs its name.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Tests
{
    /// <summary>
    /// What every test starts from, whatever ran before it: a user folder, as a sign-in leaves it,
    /// so classes that take their paths from it in their static constructors never see none.
    /// Tests that change it put this back.
    /// </summary>
    static class TestSetup
    {
        [ModuleInitializer]
        internal static void Init()
        {
            string all = Path.Combine(Path.GetTempPath(), "TestsAllUsers");
            LoginManager.AllUsersPath = all;
            LoginManager.UserName = "tester";
            LoginManager.LoadAppData();
        }
    }

    /// <summary>
    /// Test classes run in the order of their names.
    /// </summary>
    public class ByName : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}
