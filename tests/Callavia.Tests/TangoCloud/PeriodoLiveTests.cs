/*
 * Checks PeriodoLive's historic range arithmetic against one fixed reference date, so results do
 * not depend on the day the tests run.
 */
using System;
using Quaberio.TangoCloud.callaviaTablero;
using Xunit;

namespace Callavia.Tests.TangoCloud
{
    public class PeriodoLiveTests
    {
        [Theory]
        [InlineData(PeriodoLive.drHoy, "2023-03-15", "2023-03-15")]
        [InlineData(PeriodoLive.drMesActual, "2023-03-01", "2023-04-01")]
        [InlineData(PeriodoLive.drAnioAnterior, "2023-01-01", "2024-01-01")]
        public void HistoricPeriodsStartAndEndExclusive(PeriodoLive periodo, string start, string end)
        {
            var date = new DateTime(2023, 3, 15);

            Assert.True(periodo.IsValidForHistoric());
            Assert.Equal(DateTime.Parse(start), periodo.StartPeriod(date));
            // For drMesActual the end is the first day of the following month, so a less-than
            // comparison against it covers the whole month.
            Assert.Equal(DateTime.Parse(end), periodo.EndPeriod(date));
        }

        // Mended slip: EndPeriod reported the failure as the initial period.
        [Fact]
        public void OtherPeriodsAreRejected()
        {
            // A period that is not valid for historic use makes both bound methods throw a plain
            // Exception, and each message must name the bound that failed.
            Assert.False(PeriodoLive.drSemanaActual.IsValidForHistoric());
            Assert.Contains("inicial", Assert.Throws<Exception>(() => PeriodoLive.drSemanaActual.StartPeriod(DateTime.Today)).Message);
            Assert.Contains("final", Assert.Throws<Exception>(() => PeriodoLive.drSemanaActual.EndPeriod(DateTime.Today)).Message);
        }
    }
}
