// Stand-in for the product's API server, which is not part of this code. It answers the two calls the
// installer makes, from a folder of files: POST /api/desktopAppVerzija and GET /api/datoteke/{path}.
// Start: ApiServer.exe FOLDER MASTER_PASSWORD PORT
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Briraria.Installer;
using Briraria.Modeli.Dtos;
using ServiceStack;
using ServiceStack.Text;

namespace Briraria.ApiServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var folder = Path.GetFullPath(args[0]);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://*:{args[2]}/api/");
            listener.Start();
            Console.WriteLine($"http://127.0.0.1:{args[2]}/api/ <- {folder}");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context, folder, args[1]);
                }
                catch (Exception ex)
                {
                    Write(context, 500, new DesktopAppVerzijaResponse { ResponseStatus = new ResponseStatus { Message = ex.Message } });
                }
                context.Response.Close();
            }
        }

        private static void Answer(HttpListenerContext context, string folder, string masterPassword)
        {
            var path = context.Request.Url.AbsolutePath;
            Console.WriteLine($"{context.Request.HttpMethod} {path}");
            if (context.Request.HttpMethod == "POST" && path.Equals("/api/desktopAppVerzija", StringComparison.OrdinalIgnoreCase))
            {
                var request = JsonSerializer.DeserializeFromStream<DesktopAppVerzijaRequest>(context.Request.InputStream);
                if (request.MasterPassword != masterPassword)
                {
                    Write(context, 401, new DesktopAppVerzijaResponse { ResponseStatus = new ResponseStatus { Message = "Pogrešna master lozinka." } });
                    return;
                }
                var serverFiles = AppFiles.Get(Path.Combine(folder, "DesktopApp") + Path.DirectorySeparatorChar);
                Write(context, 200, new DesktopAppVerzijaResponse { Response = Razlika(serverFiles, request.ClientAppFiles ?? new List<AppFile>()) });
                return;
            }
            const string datoteke = "/api/datoteke/";
            var file = path.StartsWith(datoteke) ? Path.Combine(folder, Uri.UnescapeDataString(path.Substring(datoteke.Length))) : null;
            if (context.Request.HttpMethod != "GET" || !File.Exists(file))
            {
                Write(context, 404, new DesktopAppVerzijaResponse { ResponseStatus = new ResponseStatus { Message = "Nije pronađeno: " + path } });
                return;
            }
            var bytes = File.ReadAllBytes(file);
            context.Response.ContentType = "application/octet-stream";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// INS for each server folder the client lacks and each server file it lacks or holds with
        /// another MD5; DEL for each client entry the server lacks, a removed folder's files and
        /// subfolders included.
        /// </summary>
        private static List<AppFileDiff> Razlika(List<AppFile> serverFiles, List<AppFile> clientFiles)
        {
            return serverFiles
                .Where(s => !clientFiles.Any(c => c.FilePath == s.FilePath && c.Md5 == s.Md5))
                .Select(s => new AppFileDiff { FilePath = s.FilePath, Md5 = s.Md5, Operacija = "INS" })
                .Concat(clientFiles.Where(c => serverFiles.All(s => s.FilePath != c.FilePath))
                    .Select(c => new AppFileDiff { FilePath = c.FilePath, Md5 = c.Md5, Operacija = "DEL" }))
                .ToList();
        }

        private static void Write(HttpListenerContext context, int statusCode, DesktopAppVerzijaResponse response)
        {
            var bytes = Encoding.UTF8.GetBytes(response.ToJson());
            context.Response.StatusCode = statusCode;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
