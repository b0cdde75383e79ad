namespace Callavia.Central.Enum
{
    /// <summary>
    /// Acción que la central indica para un actor; 0 es ninguna.
    /// </summary>
    public enum AccionActorEnum
    {
        VincularNuevo = 1,
        ForzarDesvincular = 2,
        SoloTransfiere = 3
    }
}
