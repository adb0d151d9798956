/*
 * Declares the asynchronous contract for import and export configuration. It covers paged searches
 * over the metadata configs and reading a module's fields. It also covers saving, deleting,
 * activating and granting user-defined configs, and finding the import configs offered to the
 * current user. The import and export halves mirror each other, but only import has a call that
 * reads grants back.
 */
using Quantum.Framework.ImportExport.DTO.Export;
using Quantum.Framework.ImportExport.DTO.Import;
using Quantum.FrameWorkCore.BaseClass;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Configration.DTO.Common;
using SCM.Configration.DTO.Export;
using SCM.Configration.DTO.Query;
using System.Collections.Generic;
using System.Threading.Tasks;
using Quantum.FrameWorkCore.CommonModels;

namespace SCM.Configration.Service.Interface
{
    public interface IImportExportConfigService
    {
        /// <summary>
        /// Takes no input and returns only a Task, so callers await it solely to know when it has
        /// finished.
        /// </summary>
        Task InitSysImportConfig();

        Task<PageOf<MetaImportConfigQueryDTO>> SearchImportConfigAsync(SearchParameters searchParameter);

        /// <summary>
        /// When the business type is omitted, the literal "default" is used, so leaving out the
        /// argument is the same as passing "default".
        /// </summary>
        Task<List<MetaImportFieldDTO>> GetImportFieldsByModuleAsync(string moduleCode, string businessType = "default");

        Task<UdfImportConfigDTO> GetUdfImportConfigAsync(string configId);

        Task<List<UdfImportConfigDTO>> GetAuthorizedImportConfigs();

        Task<UdfImportConfigDTO> GetImportConfigAsync(string moduleCode, string businessType, string configId);

        /// <summary>
        /// Takes a list of ids, so several configs can be deleted in one call.
        /// </summary>
        Task DeleteUdfImportConfigAsync(List<string> ids);

        /// <summary>
        /// Saving an import config returns a string, while SaveUdfExportConfigAsync returns
        /// nothing, so only import callers get a value back from a save.
        /// </summary>
        Task<string> SaveUdfImportConfigAsync(UdfImportConfigDTO config);

        Task<int> SetUdfImportConfigActiveAsync(SetActiveInput input);

        Task SetImportConfigGrantsAsync(AuthorizationInput input);

        Task<AuthorizationInput> GetImportConfigGrantsAsync(string configId);

        Task<List<string>> GetImportBusinessTypesAsync();

        Task<List<MetaImportConfigDTO>> GetImportConfigsForCurrentUserByModuleAsync(string moduleCode, string businessType);

        Task<PageOf<MetaExportConfigDTO>> SearchExportConfigAsync(SearchParameters searchParameter);

        Task<List<MetaExportFieldDTO>> GetExportFieldsByModuleAsync(string moduleCode);

        Task<UdfExportConfigDTO> GetUdfExportConfigAsync(string settingId);

        Task DeleteUdfExportConfigAsync(List<string> ids);

        Task SaveUdfExportConfigAsync(UdfExportConfigDTO config);

        Task<int> SetUdfExportConfigActiveAsync(SetActiveInput input);

        Task SetExportConfigGrantsAsync(AuthorizationInput input);
    }
}
