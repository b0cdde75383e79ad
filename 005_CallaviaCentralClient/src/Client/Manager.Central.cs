using System.Collections.Generic;
using Callavia.Central.Client.Model;
using Callavia.Central.Model;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Vínculo de la empresa con un actor de la central.
    /// </summary>
    public partial class Manager
    {
        public const string EstadoPendiente = "Pendiente de confirmación";
        public const string EstadoVinculada = "Vinculada";
        public const string EstadoSinTransferencia = "Vinculada sin transferencia";

        /// <summary>
        /// Actores de la central para el número de llave.
        /// </summary>
        public List<ActorElement> ObtenerActores(string hlNumber)
        {
            return CentralApi.Enviar<List<ActorElement>>("actores", new { HlNumber = hlNumber });
        }

        public ActorEstado ActorVinculado(BaseActor actor)
        {
            return CentralApi.Enviar<ActorEstado>("actor/estado", new { actor.IdCentral, actor.NroSucursal });
        }

        /// <summary>
        /// Vincula la empresa en la que se ingresó con el actor, en la central y en AppConfig.
        /// </summary>
        public void Vincular(ActorElement actor, string hlNumber, string companyName)
        {
            CentralApi.Enviar<bool>("vincular", new { actor.IdCentral, actor.NroSucursal, Empresa = companyName, Empresa.Servidor, Base = Empresa.DbName });
            empresaInfo = new EmpresaInfo
            {
                IdEmpresa = idEmpresa,
                IdCentral = actor.IdCentral,
                NroSucursal = actor.NroSucursal,
                LlaveSucursal = hlNumber,
                NombreEmpresa = companyName,
                NombreSucursal = actor.NombreActor,
                NombreCentral = actor.NombreCentral,
                Servidor = Empresa.Servidor,
                DbName = Empresa.DbName,
                Estado = EstadoPendiente,
                Habilitada = true
            };
            AppConfig.Agregar(empresaInfo);
            Notify($"Empresa vinculada: {empresaInfo.GetBasicInfo()}");
        }

        /// <summary>
        /// Acción que la central indica para el vínculo de la empresa.
        /// </summary>
        public EstadoActorResponse ObtenerEstadoActor()
        {
            return CentralApi.Enviar<EstadoActorResponse>("actor/accion", new { Vinculo.IdCentral, Vinculo.NroSucursal });
        }

        /// <summary>
        /// Confirma el vínculo en la central y guarda su estado; si el actor no transfiere, la
        /// empresa queda deshabilitada en AppConfig.
        /// </summary>
        public void Actualizar(EstadoActorResponse estado)
        {
            CentralApi.Enviar<bool>("actualizar", new { Vinculo.IdCentral, Vinculo.NroSucursal });
            Vinculo.Estado = estado.Transfiere ? EstadoVinculada : EstadoSinTransferencia;
            Vinculo.Habilitada = estado.Transfiere;
            AppConfig.SaveChanges();
            Notify($"Vínculo confirmado: {Vinculo.GetBasicInfo()}");
        }

        /// <summary>
        /// Quita el vínculo en la central y en AppConfig.
        /// </summary>
        public void Desvincular()
        {
            CentralApi.Enviar<bool>("desvincular", new { Vinculo.IdCentral, Vinculo.NroSucursal });
            AppConfig.Quitar(Vinculo);
            Notify($"Empresa desvinculada: {Vinculo.GetBasicInfo()}");
        }
    }
}
