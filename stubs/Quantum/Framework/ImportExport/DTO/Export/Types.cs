// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.Framework.ImportExport.DTO.Export
{
    public class MetaExportConfigDTO { }
    public class MetaExportFieldDTO { }
    public class UdfExportConfigDTO { }
}
