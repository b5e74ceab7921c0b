/*
 * Gives each test its own empty folder under the system temp path, named by a fresh GUID, and
 * writes zero-filled files of an exact byte size into it.
 */
using System;
using System.IO;

namespace CENTROCoreClient.Tests
{
    internal static class TestFolder
    {
        public static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "CENTROCoreClient.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string File(string folder, string name, int size)
        {
            string path = Path.Combine(folder, name);
            System.IO.File.WriteAllBytes(path, new byte[size]);
            return path;
        }
    }
}
