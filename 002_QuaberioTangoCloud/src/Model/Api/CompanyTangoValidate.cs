/*
 * Request with app id, HL number and Tango company id on top of SecureApi credentials, plus the
 * matching response shape.
 */
namespace Quaberio.TangoCloud.Model.Api
{
    public class CompanyTangoValidate : SecureApi
    {
        public int IdApp { get; set; }
        public string HLNumber { get; set; }
        public string IdCompanyTango { get; set; }
    }

    public class CompanyTangoValidateResponse
    {
        public int IdSistema { get; set; }
        public int IdEmpresa { get; set; }
        public bool Activo { get; set; }
    }
}
