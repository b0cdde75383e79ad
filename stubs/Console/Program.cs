// Stand-in for the Tango console program (not available here): started from the Tango server
// directory, it takes each file of XML_In, moves it to XML and writes one line per file to its
// log, the one the debug window shows.
using System;
using System.IO;

namespace Callavia.Central.Console
{
    public static class Program
    {
        public static int Main()
        {
            var log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Quaberio", "Logs", "Ax_CallaviaCentral.Console.log");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            Directory.CreateDirectory("XML");
            foreach (var archivo in Directory.Exists("XML_In") ? Directory.GetFiles("XML_In") : new string[0])
            {
                var destino = Path.Combine("XML", Path.GetFileName(archivo));
                // Las consolas de varias empresas del mismo servidor corren a la vez: el archivo se
                // toma primero con un renombre (atómico) fuera de XML_In; si otra ya lo tomó, se sigue.
                var tomado = Path.GetFileName(archivo) + "." + System.Diagnostics.Process.GetCurrentProcess().Id;
                try
                {
                    File.Move(archivo, tomado);
                }
                catch (IOException)
                {
                    continue;
                }
                File.Delete(destino);
                File.Move(tomado, destino);
                File.AppendAllText(log, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {Path.GetFullPath(destino)} procesado{Environment.NewLine}");
            }
            return 0;
        }
    }
}
