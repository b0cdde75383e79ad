/*
 * Defines the service's error types. CallaviaSvcException is the base: it keeps a message, an
 * optional inner exception and a numeric ResultCode. Each subclass fixes a Spanish message and a
 * default code that the caller can override. Codes 1 and 2 come from private constants, and the
 * codes from 4 up are successive powers of two. TenantMonitorException stands apart: it derives
 * from Exception and builds its message from a MonitorErrorCodes value instead of carrying a
 * result code.
 */
using System;

namespace Quaberio.TangoCloud.Error
{
    /// <summary>
    /// Holds only NO_ERROR, which is 0; every default code in the exceptions below is nonzero.
    /// </summary>
    public class Codes
    {
        public const int NO_ERROR = 0;

 
    }

    /// <summary>
    /// Base exception for the service
    /// </summary>
    public class CallaviaSvcException : Exception
    {
 
        /// <summary>
        /// The message and inner exception go to the base Exception, while the numeric code is kept
        /// apart in ResultCode.
        /// </summary>
        public CallaviaSvcException(string message, int resultCode, Exception exception = null ) : base(message, exception)
        {
            this.ResultCode = resultCode;
        }

        /// <summary>
        /// The setter is public, so a handler can change the code after the exception is built.
        /// </summary>
        public int ResultCode { get; set; }
    }

    public class TenantMonitorException : Exception
    {
        public TenantMonitorException(MonitorErrorCodes code)
        {
            this.Code = code;
        }

        public MonitorErrorCodes Code { get; private set; }
        /// <summary>
        /// Message is worked out from Code on each read rather than stored, so it always matches
        /// the current code.
        /// </summary>
        public override string Message
        {
            get
            {
                return Description(this.Code);
            }
        }

        /// <summary>
        /// Maps four monitor codes to Spanish text. Any other value reaches the default branch and
        /// throws a plain Exception, and because Message calls this method, reading Message for
        /// such a code throws as well.
        /// </summary>
        public static string Description(MonitorErrorCodes code)
        {
            switch (code)
            {
                case MonitorErrorCodes.InvalidRange:
                    return "El rango especificado es inválido. Fecha y Hora desde deben ser anterioras a Fecha y Hora hasta. ";

                case MonitorErrorCodes.OverlappedRanges:
                    return "No se pudo agregar el rango especificado porque se solapa con rangos existentes.";

                case MonitorErrorCodes.RangeNotFound:
                    return "No se encontró el rango especificado.";

                case MonitorErrorCodes.InvalidDay:
                    return "Los dias de la semana del rango no son válidos";

                default:
                    throw new Exception();
            }
        }
    }

    public class FatalException : CallaviaSvcException
    {
        /// <summary>
        /// Used only as the default value of the constructor parameters, so FatalException reports
        /// 1 unless the caller passes another code.
        /// </summary>
        const int resultCode = 1;

        public FatalException(int result = resultCode) : base("Error inesperado", result)
        {
        }


        /// <summary>
        /// Keeps the default code of 1 but replaces the generic text with the caller's message.
        /// </summary>
        public FatalException(string message, int result = resultCode) : base(message, result)
        {
        }
    }

    public class CommitException : CallaviaSvcException
    {
        /// <summary>
        /// Default code 2 for a cancelled transaction; the overloads work as in FatalException.
        /// </summary>
        const int resultCode = 2;

        public CommitException(int result = resultCode) : base("La transacción fué cancelada.", result)
        {
        }


        public CommitException(string message, int result = resultCode) : base(message, result)
        {
        }
    }

    public class StartUpLoginException : CallaviaSvcException
    {
        /// <summary>
        /// From here each default code is a single distinct bit: 4, 8, 0x10 (16), 0x20 (32) and so
        /// on, doubling up to 0x20000 (131072).
        /// </summary>
        public StartUpLoginException(int result = 4) : base("Servidor no listo para recibir requests, chequee que los datos de la misma sean correctos en el programa AJCallaviaConfig.exe en Opciones de Interacción con la nube y reinicie el servicio",
            result)
        { }
    }

    public class HLNumberAlreadyExistsException : CallaviaSvcException
    {
        public HLNumberAlreadyExistsException(int result = 8) : base("Numero HL ya existe",
            result)
        { }
    }

    public class HLNumberNotFoundException : CallaviaSvcException
    {
        /// <summary>
        /// The default 0x10 is 16 in decimal, the bit after the 8 used for
        /// HLNumberAlreadyExistsException.
        /// </summary>
        public HLNumberNotFoundException(int result = 0x10) : base("Numero HL no existe",
            result)
        { }
    }

    public class LicenseNotFoundException : CallaviaSvcException
    {
        public LicenseNotFoundException(int result = 0x20) : base("Tango Site no se pudo vincular a PiouProducts",
            result)
        { }
    }

    public class InvalidIdApplicationException : CallaviaSvcException
    {
        public InvalidIdApplicationException(int result = 0x40) : base("La aplicación para el conector no es valida", result)
        { }
    }

    public class TangoCompanyNotFoundException : CallaviaSvcException
    {
        public TangoCompanyNotFoundException(int result = 0x80) : base("La empresa Tango no existe en la base de datos",
            result)
        { }
    }

    public class TenantNotFoundException : CallaviaSvcException
    {
        /// <summary>
        /// The default 0x100 is 256 in decimal.
        /// </summary>
        public TenantNotFoundException(int result = 0x100) : base("Empresa Quaberio no existe", result)
        { }
    }

    public class TenantAlreadyExistsException : CallaviaSvcException
    {
        public TenantAlreadyExistsException(int result = 0x200) : base("Empresa Quaberio ya existe", result)
        { }
    }

    public class UserTenantNotFoundException : CallaviaSvcException
    {
        public UserTenantNotFoundException(int result = 0x400) : base("Empresa del usuario no existe", result)
        { }
    }

    public class InvalidArgumentsException : CallaviaSvcException
    {
        public InvalidArgumentsException(int result = 0x800) : base("Revise valores enviados a API", result)
        { }
    }
    /// <summary>
    /// Default code 0x1000, which is 4096.
    /// </summary>
    public class DisabledSystemExcepcion : CallaviaSvcException
    {
        ///<summary>
        ///Excepcion que se dispara cuando se intenta agregar nuevos usuarios a un sistema deshabilitado
        ///</summary>
        public DisabledSystemExcepcion(int result = 0x1000) : base("El sistema esta deshabilitado", result)
        { }
    }
    public class PerfilNotFoundException : CallaviaSvcException
    {
        public PerfilNotFoundException(int result = 0x2000) : base("No se pudo ejecutar el método de Productos en Cloud, revise quien es el usuario que ejecuta el servicio 'Quaberio.CallaviaSvc.exe' tenga los permisos necesarios", result)
        { }
    }
    public class SubTenantNotFoundException : CallaviaSvcException
    {
        public SubTenantNotFoundException(int result = 0x4000) : base("El subtenant es inválido",
            result)
        { }
    }
    public class PerfilHasNotAccessException : CallaviaSvcException
    {
        public PerfilHasNotAccessException(int result = 0x8000) : base("El perfil no tiene acceso a cloud",
            result)
        { }
    }
    public class InviteNotFoundException : CallaviaSvcException
    {
        public InviteNotFoundException(int result = 0x10000) : base("No se encontro invitacion o perfil",
            result)
        { }
    }
    /// <summary>
    /// Default code 0x20000, which is 131072, the highest bit used here.
    /// </summary>
    public class DeleteTenantException : CallaviaSvcException
    {
        ///<summary>
        ///Excepcion que se dispara cuando se intenta desvincular una empresa con el cloud y no exste ninguna o option para desvincular
        ///</summary>
        public DeleteTenantException(int result = 0x20000) : base("No se puede desvincular la instancia CALLAVIA con el cloud", result)
        { }
    }
}
