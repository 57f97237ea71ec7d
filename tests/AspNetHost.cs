using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace Utilties.Genral.Tests
{
    // Runs a job inside an ASP.NET application over the test output folder, as the web app would.
    public class AspNetHost : MarshalByRefObject
    {
        // The output folder itself: xunit.runner.json keeps xunit from shadow-copying this assembly elsewhere.
        public static readonly string AppDir = Path.GetDirectoryName(typeof(AspNetHost).Assembly.Location);
        // Lazy: the application's own domain loads this type too, and must not start another host.
        static readonly Lazy<AspNetHost> instance = new Lazy<AspNetHost>(Create);
        public static AspNetHost Instance => instance.Value;

        static AspNetHost Create()
        {
            var bin = Directory.CreateDirectory(Path.Combine(AppDir, "bin")).FullName;
            foreach (var file in Directory.GetFiles(AppDir, "Utilties.Genral*.dll"))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
            return (AspNetHost)ApplicationHost.CreateApplicationHost(typeof(AspNetHost), "/", AppDir);
        }

        public T Run<T>(Func<T> job)
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", new StringWriter()));
            return job();
        }

        // Posts the bytes as a multipart upload and hands the job the HttpPostedFile from Request.Files.
        public T Upload<T>(string fileName, byte[] content, Func<HttpPostedFile, T> job)
        {
            HttpContext.Current = new HttpContext(new UploadRequest(fileName, content));
            return job(HttpContext.Current.Request.Files[0]);
        }

        class UploadRequest : SimpleWorkerRequest
        {
            const string Boundary = "xBOUNDARYx";
            readonly byte[] body;

            public UploadRequest(string fileName, byte[] content) : base("", "", new StringWriter())
            {
                var head = Encoding.ASCII.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + fileName + "\"\r\nContent-Type: image/png\r\n\r\n");
                var tail = Encoding.ASCII.GetBytes("\r\n--" + Boundary + "--\r\n");
                body = head.Concat(content).Concat(tail).ToArray();
            }

            public override string GetHttpVerbName() => "POST";
            public override byte[] GetPreloadedEntityBody() => body;
            public override bool IsEntireEntityBodyIsPreloaded() => true;

            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentType) return "multipart/form-data; boundary=" + Boundary;
                if (index == HeaderContentLength) return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
        }
    }
}
