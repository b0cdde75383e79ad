/*
 * Checks how LookUpFilter turns its Expression and FilterFields into filter text. Each #valueN#
 * tag is replaced by the fragment for field N, with the value quoted and formatted according to
 * its type.
 */
using System;
using System.Globalization;
using System.Threading;
using Quaberio.Platform.LookUp;
using Xunit;

namespace Callavia.Tests.Platform
{
    public class LookUpTests
    {
        /// <summary>
        /// Filtro adds nothing; the tests need a class of their own to create filters from.
        /// </summary>
        class Filtro : LookUpFilter { }

        [Fact]
        public void FilterFillsEachTagWithItsFieldFragment()
        {
            // Each fragment is "Field Condition value " with a trailing space. That is why the
            // tags are written with no space before AND.
            var filtro = new Filtro { Expression = "#value0#AND #value1#AND #value2#" };
            // The apostrophe in O'Neil is doubled inside the quotes.
            filtro.FilterFields.Add(new FilterField { FieldName = "Nombre", Condition = "=", Value = "O'Neil" });
            filtro.FilterFields.Add(new FilterField { FieldName = "Id", Condition = ">", Value = 5 });
            filtro.FilterFields.Add(new FilterFieldDynamic { FieldName = "Sucursal", Condition = "=", RefIdValue = 7 });
            // A dynamic field's value comes from OnGetValue, called with its RefIdValue: 7 gives 7
            // * 10 = 70.
            filtro.OnGetValue += refId => (int)refId * 10;

            Assert.Equal("Nombre = 'O''Neil' AND Id > 5 AND Sucursal = 70 ", filtro.Filter);
        }

        [Fact]
        public void DatesAndDecimalsDoNotDependOnTheCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // es-AR writes decimals with a comma. Expecting 1.5 and an ISO date shows that values
            // are formatted independently of the culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-AR");
            try
            {
                var filtro = new Filtro { Expression = "#value0#AND #value1#" };
                filtro.FilterFields.Add(new FilterField { FieldName = "Fecha", Condition = ">=", Value = new DateTime(2024, 5, 15, 8, 30, 0) });
                filtro.FilterFields.Add(new FilterField { FieldName = "Importe", Condition = ">", Value = 1.5m });

                Assert.Equal("Fecha >= '2024-05-15T08:30:00' AND Importe > 1.5 ", filtro.Filter);
            }
            finally
            {
                // The thread culture is restored in finally, so later tests on this thread keep
                // their own culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void NullValueEmptiesItsTagAndNullExpressionGivesNull()
        {
            var filtro = new Filtro { Expression = "x #value0#" };
            // No Value is set, so the tag becomes empty and only "x " remains.
            filtro.FilterFields.Add(new FilterField { FieldName = "Id", Condition = "=" });

            Assert.Equal("x ", filtro.Filter);
            // With no Expression the filter itself is null, not an empty string.
            filtro.Expression = null;
            Assert.Null(filtro.Filter);
        }
    }
}
