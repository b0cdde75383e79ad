/*
 * Checks helpers of the platform library: reading app settings, formatting memory sizes, reading
 * attributes and properties through a MetadataType class, creating types by name, mail validation,
 * and turning a recordset row into an AstorSession server. ConMetadatos and ConMetadatosMeta only
 * give the type helpers something to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using ADODB;
using Quaberio.Platform.AstorEnterpriseServices;
using Quaberio.Platform.Configuration;
using Quaberio.Platform.RegEx;
using Quaberio.Platform.Security;
using Quaberio.Platform.System;
using Xunit;

namespace Callavia.Tests.Platform
{
    /// <summary>
    /// MetadataType points to ConMetadatosMeta, whose DisplayName and Extra property the helpers
    /// must also see.
    /// </summary>
    [MetadataType(typeof(ConMetadatosMeta))]
    public class ConMetadatos
    {
        public int Id { get; set; }
    }

    [DisplayName("Desde metadatos")]
    public class ConMetadatosMeta
    {
        public int Extra { get; set; }
    }

    public class SystemTests
    {
        [Fact]
        public void AppSettingPresentIsReturned()
        {
            // The key comes from the app settings of the tests' configuration.
            Assert.Equal("valor de prueba", HelperAppSettings.GetValue("ClavePrueba"));
        }

        [Fact]
        public void AppSettingMissingThrowsNamingTheKey()
        {
            var e = Assert.Throws<Exception>(() => HelperAppSettings.GetValue("ClaveQueFalta"));

            // The missing key is named, in quotes, in the inner exception's message and not in the
            // outer one.
            Assert.Contains("'ClaveQueFalta'", e.InnerException.Message);
        }

        /// <summary>
        /// Units step by 1024. 600 bytes is 600 / 1024 = 0.5859 KB, shown as 0.59; 3 * 1024 * 1024
        /// bytes is 3 MB; -2048 bytes is still shown in KB, as -2.
        /// </summary>
        [Theory]
        [InlineData(500L, 500, "Bytes")]
        [InlineData(600L, 0.59, "KB")]
        [InlineData(3L * 1024 * 1024, 3, "MB")]
        [InlineData(-2048L, -2, "KB")]
        public void MemoryHelperPicksTheUnit(long bytes, double amount, string unit)
        {
            // The expected text is formatted with n2 in the current culture. The test therefore
            // holds in any culture only if GetSize formats in that culture too.
            Assert.Equal(((decimal)amount).ToString("n2") + " " + unit, MemoryHelper.GetSize(bytes));
        }

        [Fact]
        public void TypeExtensionReadsAttributeAndPropertiesFromMetadataClass()
        {
            Assert.Equal("Desde metadatos", typeof(ConMetadatos).GetAttributeWithMetadataType<DisplayNameAttribute>().DisplayName);
            // The type's own properties come first, then those of the metadata class.
            Assert.Equal(new[] { "Id", "Extra" }, typeof(ConMetadatos).GetPropertiesWithMetadata().Select(p => p.Name));
        }

        [Fact]
        public void TypeExtensionCreatesInstanceByName()
        {
            Assert.IsType<StringBuilder>(TypeExtension.CreateInstance("System.Text.StringBuilder"));
        }

        // Mended slip: the message of an unknown type had no {0} for its name.
        [Fact]
        public void TypeExtensionUnknownTypeNamesItInTheMessage()
        {
            // The unknown name must appear in the message of the exception that is thrown.
            var e = Assert.Throws<Exception>(() => TypeExtension.CreateInstance("No.Existe"));

            Assert.Contains("No.Existe", e.Message);
        }

        // Mended slip: the dot before the top-level domain matched any character.
        [Theory]
        [InlineData("ana@correo.com", true)]
        [InlineData("ana@correoxcom", false)]
        public void IsValidMailNeedsADotBeforeTheDomain(string mail, bool expected)
        {
            // "correoxcom" has no dot before "com", so it must be rejected.
            Assert.Equal(expected, RegExHelper.IsValidMail(mail));
        }

        // Mended slip: "SI" was compared with the object value by reference, so a text read at run
        // time was never equal. The constructor needs COM, so the session is built without it.
        [Fact]
        public void AstorSessionReadsSiFlagsFromTheRecordset()
        {
            var rs = new Recordset("Id_Server", "Nombre", "IP", "TipoBDDB", "ServerCORBAEmbedded");
            // The SI text is built from characters at run time, so it is a separate string from
            // the "SI" literal. Only a comparison by value reads it as set.
            rs.AddRow(1, "srv", "10.0.0.1", new string(new[] { 'S', 'I' }), "NO");
            // The object is created without running its constructor, and ObjectToServers is then
            // called on it by reflection.
            var session = FormatterServices.GetUninitializedObject(typeof(AstorSession));
            var toServers = typeof(AstorSession).GetMethod("ObjectToServers", BindingFlags.NonPublic | BindingFlags.Instance);

            // One row gives exactly one server, with its SI flag read as true and its NO flag as
            // false.
            var server = ((IList<IServer>)toServers.Invoke(session, new object[] { rs })).Single();

            Assert.True(server.DBMS);
            Assert.False(server.ComponentesMTS);
        }
    }
}
