/*
 * Test session scaffolding: parallel test runs are turned off for the assembly because
 * ConfigAppDomain holds session-wide state. TestSession sets that state up for a product name
 * unique to each instance and, on Dispose, deletes the product's AppData folder.
 */
using System;
using System.IO;
using MiveLia.Utilities.AppDomainUtils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiveLia.Tests
{
    /// <summary>
    /// Points the session's product folders at a fresh folder under AppData, removed afterwards.
    /// </summary>
    public sealed class TestSession : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each session's folder name
        /// differs from every earlier run's.
        /// </summary>
        public readonly string Product = "MiveLiaTests" + Guid.NewGuid().ToString("N");

        public TestSession(string subProduct = "Tools")
        {
            ConfigAppDomain.InitAppDomain("en", Product, subProduct, "");
            ConfigAppDomain.SetValue("ApplicationData_SubProductG82CLT", "");
        }

        public string AppData => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// The whole folder under AppData is deleted recursively, and nothing happens if it was
        /// never created.
        /// </summary>
        public void Dispose()
        {
            string folder = Path.Combine(AppData, Product);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }
    }
}
