namespace Quaberio.TangoCloud.Error
{
    /// <summary>
    /// Error codes reported when checking date ranges and calendars; values must not change.
    /// </summary>
    public enum MonitorErrorCodes
    {
        InvalidRange        = 1, //FECHAS INVÁLIDAS (inicio no puede ser mayor al final)
        OverlappedRanges    = 2, //RANGOS DE FECHAS SOLAPADOS 
        RangeNotFound       = 3, //RANGO SELECCIONADO NO EXISTE
        InvalidDay          = 4 //NO SE INGRESÓ UN DÍA VÁLIDO PARA CALENDARIOS SEMANALES
    }
}
