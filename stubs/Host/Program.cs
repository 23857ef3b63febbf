// Stand-in for the host ERP, which is not rebuilt here: it does the host's part and no more. It loads
// ExportZD.dll, finds the classes implementing ZestManLib.IZestawienieWlasne, prints their Nazwa, Opis
// and Programy, and starts those that run in the sales program (bit 1 of Programy) with its own
// IZestawienieComDane: an ADODB connection from the ConnectionString setting and warehouse 1.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Host
{
    public class ZestawienieComDane : ZestManLib.IZestawienieComDane
    {
        public object Connection { get; set; }

        public int MagazynId { get; set; }
    }

    public static class Program
    {
        private const int Subiekt = 1;

        [STAThread]
        public static void Main()
        {
            Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportZD.dll"), ConfigurationManager.AppSettings["ConnectionString"]);
        }

        public static void Run(string pluginPath, string connectionString)
        {
            foreach (Type type in Assembly.LoadFrom(pluginPath).GetTypes().Where(t => t.IsClass && typeof(ZestManLib.IZestawienieWlasne).IsAssignableFrom(t)))
            {
                ZestManLib.IZestawienieWlasne module = (ZestManLib.IZestawienieWlasne)Activator.CreateInstance(type);
                Console.WriteLine("Nazwa: {0}\nOpis: {1}\nProgramy: {2}", module.Nazwa, module.Opis, module.Programy);
                if ((module.Programy & Subiekt) != 0)
                {
                    module.Wykonaj(new ZestawienieComDane { Connection = new ADODB.Connection { ConnectionString = connectionString }, MagazynId = 1 });
                }
            }
        }
    }
}
