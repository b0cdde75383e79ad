namespace Callavia.Central.Model
{
    /// <summary>
    /// Identifica un actor (sucursal) dentro de una central.
    /// </summary>
    public class BaseActor
    {
        public int IdCentral { get; set; }
        public int NroSucursal { get; set; }
    }

    /// <summary>
    /// Actor de la central que se puede vincular con una empresa de Tango.
    /// </summary>
    public class ActorElement : BaseActor
    {
        public string NombreActor { get; set; }
        public string NombreCentral { get; set; }
    }

    /// <summary>
    /// Estado de vinculación de un actor: 1 = libre; si no, la empresa, servidor y base a la que
    /// está vinculado.
    /// </summary>
    public class ActorEstado
    {
        public int IdEstado { get; set; }
        public string Empresa { get; set; }
        public string Servidor { get; set; }
        public string Base { get; set; }
    }

    /// <summary>
    /// Acción que la central indica para el actor vinculado (AccionActorEnum, 0 = ninguna) y si
    /// el actor transfiere paquetes.
    /// </summary>
    public class EstadoActorResponse
    {
        public int AccionActor { get; set; }
        public bool Transfiere { get; set; }
    }
}
