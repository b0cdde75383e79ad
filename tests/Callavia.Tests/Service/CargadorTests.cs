/*
 * Checks the private static WriteTempFile of the embedded-assembly loaders in both the service and
 * the desktop assemblies, each found by type name through reflection. When the temp file already
 * exists with other content, a second call must return the same path and write the bytes again.
 */
using System;
using System.IO;
using System.Reflection;
using Callavia.Central.WinService.Tasks;
using Xunit;

namespace Callavia.Tests.Service
{
    /// <summary>
    /// Los cargadores de ensamblados embebidos del servicio y del escritorio, cuando cargan un
    /// ensamblado desde un archivo temporal.
    /// </summary>
    public class CargadorTests
    {
        [Theory]
        [InlineData(typeof(TaskHandlerBase), "EmbeddedRuntime.AssemblyResolver")]
        [InlineData(typeof(Callavia.Central.AppDesktop.Form), "Callavia.Central.AppDesktop.EmbeddedAssemblyLoader")]
        public void UnArchivoTemporalAjenoSeVuelveAEscribir(Type programa, string cargador)
        {
            var escribir = programa.Assembly.GetType(cargador).GetMethod("WriteTempFile", BindingFlags.NonPublic | BindingFlags.Static);
            // A new GUID in the name keeps each run's file apart from any other.
            var argumentos = new object[] { new byte[] { 1, 2, 3 }, "callavia-" + Guid.NewGuid().ToString("N"), "Ensamblado", ".dll" };
            var ruta = (string)escribir.Invoke(null, argumentos);
            try
            {
                // Overwrites the file with one different byte, so the next call finds a file that
                // doesn't match its data.
                File.WriteAllBytes(ruta, new byte[] { 9 });
                Assert.Equal(ruta, escribir.Invoke(null, argumentos));
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(ruta));
            }
            finally
            {
                // Deletes the whole folder holding the file, recursively.
                Directory.Delete(Path.GetDirectoryName(ruta), true);
            }
        }
    }
}
