/*
 * Tablero error codes with explicit, sparse values. Codes that share a name prefix share leading
 * digits, and adding a member never shifts the numbers of the others.
 */
namespace Quaberio.TangoCloud.callaviaTablero
{
    public enum TableroExceptionEnum
    {
        /// <summary>
        /// The leading zeros are formatting only: the value is 1, which is the smallest code.
        /// </summary>
        UnexpectedException = 0001,
        /// <summary>
        /// The codes do not form one sequence: they run from 900010 to 900100 here, then jump to
        /// seven digits.
        /// </summary>
        SistemaEmpresaNotExist = 900010,
        IndicadorNotExist = 900011, // Indicador no existe en Base de Datos
        IndicadorDataNotValid = 900100, // Indicador en BD existe pero sus datos son inválidos
        TableroProcessError_Exception = 1001010,
        TableroProcessError_SQLException = 1001011,
        /// <summary>
        /// The TimeOut and SQLException variants of one component take adjacent values, for example
        /// 1002010 and 1002011.
        /// </summary>
        TsEnviarDepurator_TimeOut = 1002010,
        TsEnviarDepurator_SQLException = 1002011,
        TsEnviarTempDepurator_TimeOut = 1002012,
        TsEnviarTempDepurator_SQLException = 1002013,
        ResultProcessor_TimeOut = 1002014,
        ResultProcessor_SQLException = 1002015,
        /// <summary>
        /// From here the codes are in the 1003xxx range, except the final two at 1005100 and
        /// 1005110.
        /// </summary>
        DataAppsNotContainData = 1003000,
        CleanTempFolder = 1003001,
        TS_PARAMETRO_TABLERO_IsNull = 1003011, // La tabla TS_PARAMETRO_TABLERO contiene referencias NULL
        TS_TABLERO_INDICADOR_Invalid = 1003012,
        GetCompanyIdError = 1003020,
        TangoSyncLastAccessError = 1003021,
        /// <summary>
        /// The Live_ codes span 1003100 to 1003251.
        /// </summary>
        Live_GetFullIndicadores = 1003100,
        Live_GetIndicadores = 1003110,
        Live_GetIndicador = 1003120,
        Live_DeleteIndicador = 1003130,
        Live_GetValue = 1003200,
        Live_GetHistoricalValue = 1003201,
        Live_GetGridValue = 1003202,
        Live_GetFDataFileNull = 1003210,
        Live_GetFMetaDataFileNull = 1003211,
        Live_LoadLibrary = 1003250,
        Live_FreeLibrary = 1003251,
        TipoIndicadorNotExist = 1003300,
        TipoPeriodoLiveNotExist = 1003301,
        TipoOrigenNotExist = 1003310,
        HistoricOperationNotAllowed = 1003320,
        HistoricRecordsetError = 1003321,
        CommitError = 1003400,
        ReadFromTempFolder = 1003401,
        ParamScheduleError = 1003410,
        /// <summary>
        /// Create, update and delete codes occupy the blocks 100351x, 100352x, and 100353x to
        /// 100354x.
        /// </summary>
        CreateFirstIndicatorsError = 1003510,
        CreateNewIndicatorsError = 1003511,
        CreateIndicatorDBError = 1003512,
        UpdateIndicatorsError = 1003520,
        UpdateIndicadorDBError = 1003521,
        DeleteIndicatorsError = 1003530,
        DeleteLiveIndicatorsError = 1003540,
        CheckRecalculateIndicatorsError = 1003541,
        PurgeDataSentError = 1003550,
        GetDBVersionError = 1003560,
        ExecuteSqlSPError = 1003561,
        GetPathDllVersionError = 1003570,
        TareaPaquetesProcesadosError = 1005100,
        TareaRecalculoDeIndicadoresError = 1005110
    }
}
