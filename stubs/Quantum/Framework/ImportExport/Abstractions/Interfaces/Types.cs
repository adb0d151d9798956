// Stand-in for the Quantum framework: what the import/export component asks of a service.
using Quantum.Framework.ImportExport.DTO.Import;

namespace Quantum.Framework.ImportExport.Abstractions.Interfaces
{
    public interface IBusinessExceptionFactory
    {
        Exception NewBusinessException(string msg);
        Exception NewBusinessException(string msg, Exception ex);
    }

    public interface IExcelTemplateGetter
    {
        Task<UdfImportConfigDTO> GetImportConfigAsync(string configId);
        Task<List<UdfImportConfigDTO>> GetAuthorizedImportConfigs();
    }

    public interface IConfigSysCodeService
    {
        List<SysCodeDetail> GetPrivateCodeDetail(string codeType);
        List<SysCodeDetail> GetPublicCodeDetail(string codeType);
    }

    public class SysCodeDetail
    {
        public string CodeType { get; set; }
        public string CodeId { get; set; }
        public string CodeName { get; set; }
        public bool IsActive { get; set; }
    }

    public interface IResourceGetter
    {
        string GetResource(string key);
        string GetResource(string key, string sysId, string moduleId);
    }
}
