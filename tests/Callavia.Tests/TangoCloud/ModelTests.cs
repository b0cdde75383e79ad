/*
 * Tests several small model pieces in isolation: lookup of a SyncState by id, the APIResponse
 * success and error factories, the legacy JSON serializer, and the codes and messages carried by
 * the error-code exceptions. Each test calls static or constructor entry points directly and
 * shares no state, so the tests can run in any order.
 */
using System;
using Quaberio.TangoCloud.Error;
using Quaberio.TangoCloud.Model;
using Quaberio.TangoCloud.Model.Api;
using Xunit;
using LegacyJson = Quaberio.TangoCloud.Serialization.Json;

namespace Callavia.Tests.TangoCloud
{
    public class ModelTests
    {
        [Theory]
        [InlineData(1, "Desconectado", true)]
        [InlineData(3, "Conectado", false)]
        [InlineData(4, "No Enlazado", true)]
        public void SyncStateFromId(int id, string name, bool hasException)
        {
            var state = SyncState.GetFromId(id);

            Assert.Equal(name, state.Name);
            // Ids 1 and 4 report an exception but 3 does not, so HasException depends on which
            // state is found.
            Assert.Equal(hasException, state.HasException());
        }

        [Fact]
        public void SyncStateUnknownIdThrows()
        {
            // Assert.Throws matches the exact type, so a subclass of Exception thrown here would
            // fail the test.
            Assert.Throws<Exception>(() => SyncState.GetFromId(5));
        }

        [Fact]
        public void ApiResponseFactories()
        {
            var ok = APIResponse.OK(42, "listo");
            var error = APIResponse.Error(7, "falla");

            Assert.True(ok.isOk);
            Assert.Equal(42, ok.Data);
            Assert.False(error.isOk);
            Assert.Equal(7, error.Status);
            Assert.Equal(1, APIResponse.Error().Status);
        }

        [Fact]
        public void LegacyJsonRoundTrip()
        {
            string json = LegacyJson.Serialize(new TenantState { IdSyncState = 3, Empresa = "Demo" });
            var back = LegacyJson.Deserialize<TenantState>(json);

            // The check expects no whitespace around the colon, so indented output would fail.
            Assert.Contains("\"Empresa\":\"Demo\"", json);
            Assert.Equal(3, back.IdSyncState);
        }

        [Fact]
        public void LegacyJsonEmptyGivesNullAndBadTextThrows()
        {
            Assert.Null(LegacyJson.Deserialize<TenantState>(""));
            Assert.Throws<ArgumentException>(() => LegacyJson.Deserialize<TenantState>("{no es json"));
        }

        // Mended slip: TenantAlreadyExistsException said "ya no existe".
        [Fact]
        public void ErrorCodeExceptionsCarryTheirCodeAndText()
        {
            var exists = new TenantAlreadyExistsException();

            Assert.Equal(0x200, exists.ResultCode);
            Assert.Equal("Empresa Quaberio ya existe", exists.Message);
            Assert.Equal("No se encontró el rango especificado.", new TenantMonitorException(MonitorErrorCodes.RangeNotFound).Message);
            // The cast compiles even though 9 is not a named code; a plain Exception must come
            // from building the exception or from reading its Message.
            Assert.Throws<Exception>(() => new TenantMonitorException((MonitorErrorCodes)9).Message);
        }
    }
}
