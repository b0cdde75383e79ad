using Quaberio.Platform.LookUp;
using Xunit;

namespace Callavia.Tests.Platform
{
    public class LookUpTests
    {
        class Filtro : LookUpFilter { }

        [Fact]
        public void FilterFillsEachTagWithItsFieldFragment()
        {
            var filtro = new Filtro { Expression = "#value0#AND #value1#AND #value2#" };
            filtro.FilterFields.Add(new FilterField { FieldName = "Nombre", Condition = "=", Value = "O'Neil" });
            filtro.FilterFields.Add(new FilterField { FieldName = "Id", Condition = ">", Value = 5 });
            filtro.FilterFields.Add(new FilterFieldDynamic { FieldName = "Sucursal", Condition = "=", RefIdValue = 7 });
            filtro.OnGetValue += refId => (int)refId * 10;

            Assert.Equal("Nombre = 'O''Neil' AND Id > 5 AND Sucursal = 70 ", filtro.Filter);
        }

        [Fact]
        public void NullValueEmptiesItsTagAndNullExpressionGivesNull()
        {
            var filtro = new Filtro { Expression = "x #value0#" };
            filtro.FilterFields.Add(new FilterField { FieldName = "Id", Condition = "=" });

            Assert.Equal("x ", filtro.Filter);
            filtro.Expression = null;
            Assert.Null(filtro.Filter);
        }
    }
}
