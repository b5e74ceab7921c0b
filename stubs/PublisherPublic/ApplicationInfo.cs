// Replacement of the maker's PublisherPublic library: application and temporary file helpers.
using System;
using System.IO;
using System.Reflection;

namespace pellenix.system
{
    public static class ApplicationInfo
    {
        public static string GetApplicationFolder(Assembly assembly)
        {
            return Path.GetDirectoryName(assembly.Location);
        }

        public static string GetAppName(Assembly assembly)
        {
            return assembly.GetName().Name;
        }

        public static string GetProduct(Assembly assembly)
        {
            var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            return product != null ? product.Product : GetAppName(assembly);
        }
    }

    public static class SystemTemporaryResources
    {
        public static string TemporaryDirectory
        {
            get { return Path.GetTempPath(); }
        }

        /// <summary>
        /// A new unique file name in the temporary directory at each read.
        /// </summary>
        public static string GenerateTempFileName
        {
            get { return Path.Combine(TemporaryDirectory, Guid.NewGuid().ToString("N") + ".tmp"); }
        }
    }
}
