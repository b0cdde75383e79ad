namespace Callavia.Central.Client.Model
{
    /// <summary>
    /// Vínculo a procesar por una tarea, con los parámetros de su sistema Tango.
    /// </summary>
    public class LinkItemForProcess
    {
        public LinkItemForProcess(EmpresaInfo linkData, TangoXmlParams xmlParams, string sysDirectory)
        {
            LinkData = linkData;
            XmlParams = xmlParams;
            SysDirectory = sysDirectory;
        }

        public EmpresaInfo LinkData { get; }
        public TangoXmlParams XmlParams { get; }
        public string SysDirectory { get; }
    }
}
