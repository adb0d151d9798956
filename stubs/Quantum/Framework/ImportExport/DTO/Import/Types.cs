// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.Framework.ImportExport.DTO.Import
{
    public class MetaImportConfigDTO { }
    public class MetaImportFieldDTO { }
    public class UdfImportConfigDTO
    {
        public string ConfigId { get; set; }
        public string TTID { get; set; }
    }
}
