using Callavia.Central.Client.Model;

namespace Callavia.Central.Client.Interface
{
    /// <summary>
    /// Administrador de una empresa vinculada: configuración compartida e ingreso a la empresa.
    /// </summary>
    public interface IManager
    {
        AppConfig AppConfig { get; }

        void LoginToEmpresa(EmpresaInfo empresaInfo);
    }
}
