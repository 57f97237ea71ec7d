/*
 * Runs three library calls inside a hosted ASP.NET application: Main prepares bin and creates the
 * host, then Run prints a discount, a saved upload's path and a welcome email.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;

namespace Utilties.Genral.Example
{
    // Does the ASP.NET host's part: an application over this program's output folder, then one request.
    public class Program : MarshalByRefObject
    {
        static void Main(string[] args)
        {
            var appDir = AppDomain.CurrentDomain.BaseDirectory;
            // ApplicationHost loads application types from bin, so the program's own assemblies
            // are copied there first; overwrite is on so reruns replace earlier copies.
            var bin = Directory.CreateDirectory(Path.Combine(appDir, "bin")).FullName;
            foreach (var file in Directory.GetFiles(appDir, "*.dll").Concat(Directory.GetFiles(appDir, "*.exe")))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
            var host = (Program)ApplicationHost.CreateApplicationHost(typeof(Program), "/", appDir);
            // Expects six arguments in order (percentage, amount, file, name, username, password);
            // fewer throw IndexOutOfRangeException.
            host.Run(args[0], args[1], Path.GetFullPath(args[2]), args[3], args[4], args[5]);
        }

        public void Run(string percentage, string amount, string file, string name, string username, string password)
        {
            // Gives the library calls a current HttpContext whose response goes to the console.
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", Console.Out));
            Console.WriteLine(DiscountCalculator.Discount(int.Parse(percentage), double.Parse(amount)));
            Console.WriteLine(DocumentManager.SaveFile(Convert.ToBase64String(File.ReadAllBytes(file)), "~/Uploads", Path.GetExtension(file)));
            Console.WriteLine(EmailTemplates.WelcomeEmailString(name, username, password));
        }
    }
}
