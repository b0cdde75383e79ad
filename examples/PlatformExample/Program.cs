/*
 * Runs one sample call in each of several helper areas of the platform library and writes each
 * result to the console: schedule, grid and list paging, JSON and XML serialization, lookup
 * filters, settings, sizes, type creation and mail checks. Each section builds its own inputs and
 * shares no state with the others. The one exception is the sucursal object, which feeds both the
 * JSON and the XML sections. The nested Sucursal and FiltroSucursal types give those calls
 * something concrete to work on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quaberio.Platform;
using Quaberio.Platform.Configuration;
using Quaberio.Platform.Grid;
using Quaberio.Platform.ListPager;
using Quaberio.Platform.LookUp;
using Quaberio.Platform.RegEx;
using Quaberio.Platform.System;
using Quaberio.Platform.Xml;

namespace PlatformExample
{
    /// <summary>
    /// Calls the main jobs of Quaberio.Platform and prints what each computes.
    /// </summary>
    public class Program
    {
        public class Sucursal
        {
            public int Numero { get; set; }
            public string Nombre { get; set; }
            public List<string> Empresas { get; set; }
        }

        /// <summary>
        /// Empty subclass, so LookUpFilter is used through a derived type with no members added.
        /// </summary>
        class FiltroSucursal : LookUpFilter { }

        public static void Main(string[] args)
        {
            // Weekly schedule: weekdays 08:00 to 19:00, limits included.
            var schedule = Schedule.GetDefaultSchedule();
            foreach (var when in new[] { new DateTime(2024, 5, 13, 8, 0, 0), new DateTime(2024, 5, 13, 19, 30, 0), new DateTime(2024, 5, 18, 10, 0, 0) })
                Console.WriteLine("Schedule  {0:ddd dd/MM HH:mm} -> {1}", when, schedule.IsInSchedule(when) ? "in" : "out");

            // Grid pager: 400 rows, page 20, window of 15 page numbers.
            var pager = new Pager { TotalCount = 400, Page = 20 };
            // Start and end come back through out parameters and are printed as the range of page
            // numbers shown around the current page.
            pager.GetValues(out int start, out int end);
            Console.WriteLine("Pager     page {0} of {1}, skip {2}, numbers {3}..{4}", pager.Page, pager.TotalPages, pager.Skip, start, end);

            // Pager over a query, filtered to multiples of 3.
            var list = new QueryableListPager<int>(Enumerable.Range(1, 50).AsQueryable(), 5)
            {
                FilterText = "x3",
                FilterExpression = i => i % 3 == 0
            };
            // Page is set after the initializer has applied the filter, so the items printed are
            // page 2 of the filtered query, not of the plain range. Of the values 1 to 50, 16 are
            // multiples of 3 (3 through 48).
            list.Page = 2;
            Console.WriteLine("ListPager {0} items, {1} pages, page 2 = {2}", list.Total, list.TotalPages, string.Join(",", list.ItemsOnPage));

            // JSON: default and javascript settings, deep clone.
            var sucursal = new Sucursal { Numero = 3, Nombre = "Centro", Empresas = new List<string> { "Demo" } };
            Console.WriteLine("AxJson    {0}", AxJson.Serialize(sucursal));
            Console.WriteLine("AxJson js {0}", AxJson.Serialize(new Sucursal { Numero = 4 }, AxJson.JavascriptSettings));
            var copia = sucursal.Clone();
            // Only the copy gets a new item, and both counts are then printed, so the output shows
            // whether the copy shares the source's list.
            copia.Empresas.Add("Otra");
            Console.WriteLine("Clone     source {0} empresas, copy {1}; empty string -> {2}", sucursal.Empresas.Count, copia.Empresas.Count, AxJson.Deserialize<Sucursal>("") == null ? "null" : "object");

            // XML serializer, UTF-8 declaration.
            string xml = Serializer.Serialize(sucursal, Encoding.UTF8);
            // Round trip: the text is read back with the same encoding, and only Nombre is printed
            // from the result.
            Console.WriteLine("Xml       {0} chars, back: {1}", xml.Length, Serializer.Deserialize<Sucursal>(xml, Encoding.UTF8).Nombre);

            // LookUp filter text.
            var filtro = new FiltroSucursal { Expression = "#value0#AND #value1#" };
            // This value contains an apostrophe and the next one is an int, so the printed Filter
            // shows how both kinds of value end up in the expression.
            filtro.FilterFields.Add(new FilterField { FieldName = "Nombre", Condition = "LIKE", Value = "O'Higgins%" });
            filtro.FilterFields.Add(new FilterField { FieldName = "Numero", Condition = ">=", Value = 2 });
            Console.WriteLine("LookUp    {0}", filtro.Filter);

            // Config, sizes, types, mail.
            Console.WriteLine("AppConfig CentralUrl = {0}", HelperAppSettings.GetValue("CentralUrl"));
            try
            {
                HelperAppSettings.GetValue("NoExiste");
            }
            catch (Exception e)
            {
                // Only the inner exception's message is printed, not the outer one's.
                Console.WriteLine("AppConfig NoExiste -> {0}", e.InnerException.Message);
            }
            // The inputs are 600 bytes, 5 * 1024 * 1024 = 5,242,880 bytes, and -3 shifted left by
            // 30 = -3,221,225,472, a negative size.
            Console.WriteLine("Memory    {0} | {1} | {2}", MemoryHelper.GetSize(600), MemoryHelper.GetSize(5L * 1024 * 1024), MemoryHelper.GetSize(-3L << 30));
            // The instance is created from a type name string, and printing its runtime type's
            // full name shows which type was resolved.
            Console.WriteLine("Type      {0}", TypeExtension.CreateInstance("System.Text.StringBuilder").GetType().FullName);
            // The second address has no dot after the at sign, so the two printed results can be
            // compared.
            Console.WriteLine("Mail      a@b.com {0}, a@bxcom {1}", RegExHelper.IsValidMail("a@b.com"), RegExHelper.IsValidMail("a@bxcom"));
        }
    }
}
