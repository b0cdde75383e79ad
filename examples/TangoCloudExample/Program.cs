/*
 * Exercises lookups and computations of the cloud library and prints each result: the application
 * registry, calendar filter ranges and historic dashboard periods, sync states, API response
 * envelopes serialized two ways, and error-code exceptions. Fixed days are passed in, so the
 * computed ranges do not depend on the machine clock. The sections are independent. The only value
 * carried from one call into another is the name of sync state 2, which is fed into the legacy
 * serializer.
 */
using System;
using Quaberio.Platform;
using Quaberio.TangoCloud.Application;
using Quaberio.TangoCloud.callaviaTablero;
using Quaberio.TangoCloud.Error;
using Quaberio.TangoCloud.Model;
using Quaberio.TangoCloud.Model.Api;
using LegacyJson = Quaberio.TangoCloud.Serialization.Json;

namespace TangoCloudExample
{
    /// <summary>
    /// Calls the main jobs of Quaberio.TangoCloud and prints what each computes.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Cloud application registry, by id and by internal name.
            foreach (CloudApplicationEnum id in Enum.GetValues(typeof(CloudApplicationEnum)))
            {
                // Every value of the enum is looked up by id, and the cast prints its number next
                // to the two names.
                var app = InfoCloudApplication.GetApplication(id);
                Console.WriteLine("App       {0,2} {1,-15} {2}", (int)id, app.InternalName, app.PublicName);
            }
            // One lookup is by name and one by plain int. The int lookup is checked for null, so
            // the line prints none instead of failing when no application has that id.
            Console.WriteLine("App       by name 'Tablero' -> {0}; id 3 -> {1}", InfoCloudApplication.GetApplication("Tablero").Id, InfoCloudApplication.GetApplication(3) == null ? "none" : "found");

            // Calendar filter ranges for a fixed day.
            var today = new TodayProvider(new DateTime(2024, 3, 31));
            foreach (var type in new[] { CalendarFilterType.PreviousWeek, CalendarFilterType.PreviousMonth, CalendarFilterType.SamePeriodMonthPreviousMonth, CalendarFilterType.SecondQuarter, CalendarFilterType.Last7Days, CalendarFilterType.Last30Days })
            {
                // The fixed TodayProvider replaces the current day, so From and To come out the
                // same on every run.
                var filter = new CalendarFilter(type) { TodayProvider = today };
                Console.WriteLine("Calendar  {0,-28} {1:yyyy-MM-dd HH:mm:ss} .. {2:yyyy-MM-dd HH:mm:ss}", CalendarResource.Spanish(type), filter.From, filter.To);
            }

            // Historic periods of the dashboard.
            var date = new DateTime(2023, 3, 15);
            foreach (var periodo in new[] { PeriodoLive.drHoy, PeriodoLive.drMesActual, PeriodoLive.drAnioAnterior, PeriodoLive.drSemanaActual })
            {
                // Only periods that report themselves valid for historic use get StartPeriod and
                // EndPeriod printed; the others print a note instead.
                if (periodo.IsValidForHistoric())
                    Console.WriteLine("Periodo   {0,-16} {1:yyyy-MM-dd} .. {2:yyyy-MM-dd}", periodo, periodo.StartPeriod(date), periodo.EndPeriod(date));
                else
                    Console.WriteLine("Periodo   {0,-16} not historic", periodo);
            }

            // Sync states.
            for (int id = 1; id <= 4; id++)
            {
                // Ids 1 to 4 are read one at a time, and each state's HasException result is
                // printed beside its name.
                var state = SyncState.GetFromId(id);
                Console.WriteLine("SyncState {0} {1,-18} exception: {2}", state.Id, state.Name, state.HasException());
            }

            // API envelope through AxJson and the legacy serializer.
            Console.WriteLine("API       {0}", AxJson.Serialize(APIResponse.OK(new TenantState { IdSyncState = 3, Empresa = "Demo", Vinculado = true }, "ok")));
            // Error envelope: a numeric result code plus the message of a newly built exception.
            Console.WriteLine("API       {0}", AxJson.Serialize(APIResponse.Error(0x100, new TenantNotFoundException().Message)));
            string json = LegacyJson.Serialize(new TenantState { IdSyncState = 2, SyncState = SyncState.GetFromId(2).Name });
            // Round trip through the legacy serializer; only IdSyncState is read back from the
            // result.
            Console.WriteLine("Json      {0} -> IdSyncState {1}", json, LegacyJson.Deserialize<TenantState>(json).IdSyncState);

            // Error-code exceptions.
            foreach (var e in new CallaviaSvcException[] { new HLNumberNotFoundException(), new TenantAlreadyExistsException(), new InvalidArgumentsException() })
                Console.WriteLine("Error     0x{0:X5} {1}", e.ResultCode, e.Message);
            // Unlike the exceptions above, this one is built from a monitor error code, and only
            // its message is printed.
            Console.WriteLine("Monitor   {0}", new TenantMonitorException(MonitorErrorCodes.OverlappedRanges).Message);
        }
    }
}
