/*
 * Checks JSON and XML serialization of Registro: which members AxJson writes, the JavaScript-style
 * settings, empty input, deep cloning and the XML encoding declaration.
 */
using System.Collections.Generic;
using System.Text;
using Quaberio.Platform;
using Quaberio.Platform.Xml;
using Xunit;

namespace Callavia.Tests.Platform
{
    public enum Estado { SinDatos, EnCurso }

    public class Registro
    {
        public string Nombre { get; set; }
        public string Nota { get; set; }
        public Estado Estado { get; set; }
        /// <summary>
        /// Valores starts as a list holding 99. This lets the tests tell whether reading data
        /// replaces this default or adds to it.
        /// </summary>
        public List<int> Valores { get; set; } = new List<int> { 99 };
    }

    public class SerializationTests
    {
        [Fact]
        public void AxJsonLeavesOutNullsAndReadsBack()
        {
            string json = AxJson.Serialize(new Registro { Nombre = "a", Valores = new List<int> { 1 } });
            var back = AxJson.Deserialize<Registro>(json);

            // The null Nota is left out, while the enum is written as its number 0.
            Assert.Equal("{\"Nombre\":\"a\",\"Estado\":0,\"Valores\":[1]}", json);
            Assert.Equal("a", back.Nombre);
        }

        [Fact]
        public void AxJsonJavascriptSettingsCamelCaseNamesAndEnums()
        {
            // With JavascriptSettings, names are camel-cased and the enum is written as
            // camel-cased text. The null Nombre and Valores are left out.
            string json = AxJson.Serialize(new Registro { Estado = Estado.EnCurso, Valores = null }, AxJson.JavascriptSettings);

            Assert.Equal("{\"estado\":\"enCurso\"}", json);
        }

        [Theory]
        [InlineData("")]
        [InlineData(null)]
        public void AxJsonEmptyStringGivesDefault(string json)
        {
            // Empty and null text both give null instead of throwing.
            Assert.Null(AxJson.Deserialize<Registro>(json));
        }

        [Fact]
        public void AxJsonCloneIsADeepCopyThatReplacesDefaults()
        {
            var source = new Registro { Nombre = "a", Valores = new List<int> { 1, 2 } };
            var copy = source.Clone();
            source.Valores.Add(3);

            // The copy keeps only 1 and 2 after 3 is added to the source. It also has no 99, so
            // the default list was replaced rather than appended to.
            Assert.Equal(new[] { 1, 2 }, copy.Valores);
            Assert.Equal("a", copy.Nombre);
        }

        [Fact]
        public void XmlSerializerRoundTripsInUtf8()
        {
            string xml = Serializer.Serialize(new Registro { Nombre = "ñandú", Estado = Estado.EnCurso }, Encoding.UTF8);
            var back = Serializer.Deserialize<Registro>(xml, Encoding.UTF8);

            // The declaration follows the encoding passed in, and ñ and ú survive the round trip.
            Assert.Contains("encoding=\"utf-8\"", xml);
            Assert.Equal("ñandú", back.Nombre);
            Assert.Equal(Estado.EnCurso, back.Estado);
        }

        [Fact]
        public void XmlSerializerOtherEncodingDeclaresUtf16()
        {
            // Encoding.Unicode is UTF-16 and is declared as utf-16.
            Assert.Contains("encoding=\"utf-16\"", Serializer.Serialize(new Registro(), Encoding.Unicode));
        }
    }
}
