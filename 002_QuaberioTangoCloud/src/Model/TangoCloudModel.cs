using System;
using System.Collections.Generic;

namespace Quaberio.TangoCloud.Model
{
    /// <summary>
    /// Email para TangoCloud.
    /// </summary>
    public class AvisoCallavia
    {
        /// <summary>
        /// Asunto del Aviso.
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// Cuerpo del Aviso.
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// Define si es un HTML
        /// </summary>
        public bool IsHtml { get; set; }
    }

    /// <summary>
    /// Email hacia un mail especifico.
    /// </summary>
    public class MailCallavia : AvisoCallavia
    {
        /// <summary>
        /// Mail destino.
        /// </summary>
        public string Mail { get; set; }
    }

    /// <summary>
    /// Datos de Manifiesto Cloud
    /// </summary>
    public class Manifiesto
    {
        /// <summary>
        /// Ultima versión de Tango Gestion de lo que se necesita pasar a la nube
        /// </summary>
        public string MinVer { get; set; }
        /// <summary>
        /// Ultima version de Tango Gestion 
        /// </summary>
        public string MaxVer { get; set; }
        /// <summary>
        /// Codigo interno de producto
        /// </summary>
        public string CodigoProducto { get; set; }
        /// <summary>
        /// Codigo interno de Pais
        /// </summary>
        public string CodigoPais { get; set; }

    }

    /// <summary>
    /// Storage is an int, so the default when unset is 0.
    /// </summary>
    public class RequerimientoLicencia
    {
        /// <summary>
        /// Cantidad de Espacio Storage que necesita
        /// </summary>
        public int Storage { get; set; }


    }

    public class DataUserCallavia
    {
        /// <summary>
        /// Identity Provider
        /// </summary>  
        public string IdentityProvider { get; set; }
        /// <summary>
        /// Usuario aprobado
        /// </summary>  
        public bool Aprobado { get; set; }
        /// <summary>
        /// Aceptó el EULA
        /// </summary>  
        public bool AceptoEula { get; set; }
        /// <summary>
        /// Nombre
        /// </summary>  
        public string Nombre { get; set; }        
        /// <summary>
        /// Apellido
        /// </summary>  
        public string Apellido { get; set; }
    }

    /// <summary>
    /// Id is a string here, unlike the numeric ids in OwnerUT and SubTenantDTO.
    /// </summary>
    public class UserAppCallavia
    {
        /// <summary>
        /// Id de usuario Callavia
        /// </summary>
        public string Id { get; set; }
       /// <summary>
        /// Mail
        /// </summary> 
        public string Mail { get; set; }
    
        /// <summary>
        /// Nombre
        /// </summary>  
        public string Nombre { get; set; }
        /// <summary>
        /// Apellido
        /// </summary>  
        public string Apellido { get; set; }
    }

    public class Domicilio
    {
        /// <summary>
        /// Provincia del domicilio
        /// </summary>
        public string Provincia { get; set; }

        /// <summary>
        /// Localidad del domicilio
        /// </summary>
        public string Localidad { get; set; }

        /// <summary>
        /// Calle del domicilio
        /// </summary>
        public string Calle { get; set; }

        /// <summary>
        /// Altura
        /// </summary>
        public string Altura { get; set; }

        /// <summary>
        /// Telefono
        /// </summary>
        public string Telefono { get; set; }

        /// <summary>
        /// Interno
        /// </summary>
        public string Interno { get; set; }

        /// <summary>
        /// Lo guarda como el domicilio Habitual
        /// </summary>
        public bool Habitual { get; set; }

        /// <summary>
        /// Comentarios
        /// </summary>
        public string Comentarios { get; set; }
    }

    /// <summary>
    /// Adds no fields; the type alone tells a house apart from other Domicilio kinds.
    /// </summary>
    public class Casa : Domicilio
    {
        
    }

    public class Departamento : Domicilio
    {
        /// <summary>
        /// Piso
        /// </summary>
        public string Piso { get; set; }

        /// <summary>
        /// Numero
        /// </summary>
        public string Numero { get; set; }
        
    }

    /// <summary>
    /// Nombre here is the hotel name, not a person's name.
    /// </summary>
    public class Hotel : Domicilio
    {
        /// <summary>
        /// Nombre del Hotel
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Habitacion
        /// </summary>
        public string Habitacion { get; set; }

    }

    /// <summary>
    /// The list is not created by the class and is null until assigned; it may hold Casa,
    /// Departamento or Hotel entries.
    /// </summary>
    public class CallaviaStoreDatosPerfil
    {      
        /// <summary>
        /// Domicilios de entrega
        /// </summary>
        public List<Domicilio> DomiciliosEntrega { get; set; }
    }

    public class TenantActionResponse
    {
        public TenantActionResponse() { }

        /// <summary>
        /// Result and Message default to empty strings, not null, when only the action is passed.
        /// </summary>
        public TenantActionResponse(TenantAction action, string result = "", string message = "")
        {
            // Throws NullReferenceException when action is null; only IdAction is copied, so
            // IdActionType and Parameters are not carried into the response.
            IdAction = action.IdAction;
            Result = result;
            Message = message;
        }

        /// <summary>
        /// Identificador de la accion
        /// </summary>
        public int IdAction { get; set; }


        /// <summary>
        /// Resultado de la accion
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// Mensaje de error en caso que la accion no se haya ejecutado exitosamente
        /// </summary>
        public string Message { get; set; }



    }

    public class TenantAction
    {
        /// <summary>
        /// Identificador de la accion
        /// </summary>
        public int IdAction { get; set; }

        /// <summary>
        /// Identificador del tipo de accion ( Ver tabla TenantActionType)
        /// </summary>
        public int IdActionType { get; set; }

        /// <summary>
        /// Parametros
        /// </summary>
        public string Parameters { get; set; }

    }

    public class SyncState
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Protected so instances come from GetFromId or the State factories, each of which builds
        /// a new object on every call.
        /// </summary>
        protected SyncState(int id, string name, string description)
        {
            Id = id;
            Name = name;
            Description = description;
        }

        public bool HasException()
        {
            // Every state other than OnlineConnected counts as an exception, including Offline,
            // OnlineDisconnected and Unrelated.
            return Id != (int) SyncStates.OnlineConnected;
        }

        public static SyncState GetFromId(int id)
        {
            // Ids 1 to 4 map to the four states; any other id, such as 0 or 5, throws instead of
            // returning null.
            switch ((SyncStates) id)
            {
                case SyncStates.Offline:
                    return StateOffline();

                case SyncStates.OnlineDisconnected:
                    return StateOnlineDisconnected();

                case SyncStates.OnlineConnected:
                    return StateOnlineConnected();

                case SyncStates.Unrelated:
                    return StateUnrelated();

                default:
                    throw new Exception("SyncStates unknown");
            } 
        }

        protected static SyncState StateOffline()
        {
            return new SyncState((int) SyncStates.Offline, "Desconectado", "Sincronización Desconectada" );
        }

        protected static SyncState StateOnlineDisconnected()
        {
            // The description is split with newline characters, so it shows on three lines
            // wherever line breaks are honoured.
            return new SyncState((int) SyncStates.OnlineDisconnected, 
              "Esperando Conexión", 
              "Sincronización en espera de "+"\n"+
              "la Phemera para procesar" +"\n"+
              "los datos.");
                               
        }

        protected static SyncState StateOnlineConnected()
        {
            return new SyncState((int) SyncStates.OnlineConnected, "Conectado", "Sincronizando con Phemera.");
        }

        protected static SyncState StateUnrelated()
        {
            return new SyncState((int) SyncStates.Unrelated, "No Enlazado", "Tango CLOUD no enlazado.");
        }
        
    }

    public class SyncStateData
    {
        /// <summary>
        /// All members are plain settable properties with no checks.
        /// </summary>
        public string TangoSyncVersion { get; set; }
        public string HostName { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseVersion { get; set; }
        /// <summary>
        /// 1 Offline
        /// 2 OnlineDisconnected
        /// 3 Online connected
        /// </summary>
        public int ConnectionState { get; set; }
    }

    /// <summary>
    /// Holds a single combined Name, while OwnerUT splits first and last name and adds a numeric
    /// id.
    /// </summary>
    public class Owner
    {
        public string Name { get; set; }
        public string Mail { get; set; }
    }

    public class OwnerUT
    {
        public long IdUsuarioTenant { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string Mail { get; set; }
    }

    public class PerfilData : UsuarioPerfil
    {
        public PerfilData()
        {
            // The principal profile is the only place EsPrincipal becomes true; the base
            // constructor sets false and the setter is protected.
            EsPrincipal = true;
            // The list is created here so AddAccount works without a null check; the protected
            // setter keeps outside code from replacing it.
            ContactosSecundarios = new List<UsuarioPerfil>(); 
        }

        /// <summary>
        /// Nombre
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Apellido
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Adds a non-principal profile holding only the mail; duplicate or null mails are not
        /// checked.
        /// </summary>
        public void AddAccount(string mail)
        {
            ContactosSecundarios.Add(new UsuarioPerfil { Mail = mail });
        }

        public IList<UsuarioPerfil> ContactosSecundarios { get; protected set; }
    }

    public class UsuarioPerfil
    {
        public UsuarioPerfil()
        {
            EsPrincipal = false;
        }

        /// <summary>
        /// Es el Mail principal
        /// </summary>
        public bool EsPrincipal { get; protected set; }

        /// <summary>
        /// Mail del acount
        /// </summary>
        public string Mail { get; set; }
    }

    public class SearchItem : ISearchItem 
    {
        /// <summary>
        /// Value goes into JsAction when isAction is true and into Link otherwise, so one of the
        /// two always stays null.
        /// </summary>
        public SearchItem(string name, string value, bool isAction = false)
        {
            Name = name;
            if (isAction)
                JsAction = value;
            else
                Link = value;
        }

        public string Name { get; set; }
        public string Link { get; set; }
        public string JsAction { get; set; }
    }

    public class Sistema
    {
        /// <summary>
        /// Numero de Hasp del sistema o equipo al cual está atado el sistema
        /// </summary>
        public string HLNumber { get; set; }
        /// <summary>
        /// Nombre de la máquina en la que está instalado el Tango Sync
        /// </summary>
        public string Descripcion { get; set; }
        /// <summary>
        /// Fecha de alta del sistema
        /// </summary>
        public DateTime FechaAlta { get; set; }
        /// <summary>
        /// Determina si el sistema está activo o no
        /// </summary>
        public bool Activo { get; set; }
        /// <summary>
        /// Motivo por el cual se descativó el sistema
        /// </summary>
        public string MotivoInhabilitacion{ get; set; }
        /// <summary>
        /// Licencia que envía el sistema para generar una nueva. Si se omite se asume que es de Capacidad 5.
        /// </summary>
        public string SolicitudLicencia { get; set; }
    }

    /// <summary>
    /// Ids here are long, unlike the int ids in Tenant.
    /// </summary>
    public class SubTenantDTO
    {
        public long IdUsuarioTenant { get; set; }
        public string SubTenantCampo1 { get; set; }
        public string SubTenantCampo2 { get; set; }
        public string Codigo { get; set; }
        public long IdAplicacion { get; set; }
        public long IdSistema { get; set; }
        public long IdEmpresa { get; set; }
        public string Mail { get; set; }
    }

    public class Tenant
    {
        /// <summary>
        /// Ids are int here but long in SubTenantDTO, so converting from that type narrows.
        /// </summary>
        public int IdAplicacion { get; set; }

        public int IdEmpresa { get; set; }

        /// <summary>
        /// Stored as int, so values are limited to Int32.MaxValue in whatever unit the service
        /// uses.
        /// </summary>
        public int EspacioOcupado { get; set; }

        /// <summary>
        /// Nullable, so null is a third state apart from linked and unlinked.
        /// </summary>
        public Nullable<bool> Vinculado { get; set; }

        public string Url { get; set; }
        /// <summary>
        /// Lista de los owners de un Tenant
        /// </summary>
        public List<OwnerUT> Owners { get; set; }
    }
}
