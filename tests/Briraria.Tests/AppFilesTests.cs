/*
 * Checks AppFiles against throwaway folders under the temp directory: the order Get lists entries
 * in, the names it leaves out and its MD5 format, and which entries TempDeleteFiles removes.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Briraria.Installer;
using Xunit;

namespace Briraria.Tests
{
    public class AppFilesTests
    {
        private static string Folder(params string[] datoteke)
        {
            // A new GUID per call keeps the tests apart, and the trailing separator matches how
            // AppFiles.Get is called elsewhere. Each file's content is its own relative name, so
            // its hash can be computed in the test.
            var koren = Path.Combine(Path.GetTempPath(), "briraria-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            foreach (var datoteka in datoteke)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(koren + datoteka));
                File.WriteAllText(koren + datoteka, datoteka);
            }
            return koren;
        }

        [Fact]
        public void GetIzostavljaUzvicnikDajeDatotekePreFolderaIMd5KaoBase64()
        {
            var koren = Folder("z.txt", "!lokalno.txt", "!lokalni/x.txt", "a/c.txt");

            var lista = AppFiles.Get(koren);

            // Root files come before folders, and each folder is followed by its contents. Names
            // starting with "!" are dropped, a folder's whole contents included.
            Assert.Equal(new[] { "z.txt", "a", Path.Combine("a", "c.txt") }, lista.Select(f => f.FilePath));
            // A folder entry carries no MD5.
            Assert.Null(lista[1].Md5);
            using (var md5 = MD5.Create())
                Assert.Equal(Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes("z.txt"))), lista[0].Md5);
            Directory.Delete(koren, true);
        }

        [Fact]
        public void TempDeleteFilesBriseDatotekeIFoldereSaTildomAOstaloOstavlja()
        {
            var koren = Folder("~stari.dll", "ostaje.txt", "~folder/x.txt", "a/ostaje.txt", "a/~stari.dll", "a/~folder/x.txt");

            AppFiles.TempDeleteFiles(koren, koren);

            // Only the tilde names are gone, at the root and inside a, with files and whole
            // folders removed alike.
            Assert.Equal(new[] { "ostaje.txt", "a", Path.Combine("a", "ostaje.txt") }, AppFiles.Get(koren).Select(f => f.FilePath));
            Directory.Delete(koren, true);
        }
    }
}
