/*
 * Fetches UDF import configurations for the import/export framework by awaiting the import-export
 * config service proxy. It returns either one configuration by its ID or the list the current
 * caller is authorised for, and passes results through unchanged.
 */
using System.Collections.Generic;
using Quantum.Framework.ImportExport.Abstractions.Interfaces;
using Quantum.Framework.ImportExport.DTO.Import;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.Features
{
    public class ExcelTemplateGetter : IExcelTemplateGetter
    {
        public async System.Threading.Tasks.Task<UdfImportConfigDTO> GetImportConfigAsync(string configId)
        {
            return await ImportExportConfigServiceProxy.GetInstance().GetUdfImportConfigAsync(configId);
        }

        public async System.Threading.Tasks.Task<List<UdfImportConfigDTO>> GetAuthorizedImportConfigs()
        {
            return await ImportExportConfigServiceProxy.GetInstance().GetAuthorizedImportConfigs();
        }
    }
}
