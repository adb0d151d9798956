/*
 * Declares twelve empty configuration DTO classes; none has members, so an instance holds no data
 * and is built with the implicit parameterless constructor.
 */
namespace SCM.Configration.DTO.Other
{
    public class AdminRegionDTO { }
    public class AttachmentModuleInfo { }
    public class CascaseDropDownDTO { }
    public class CommentaryModelDTO { }
    public class DataInsulateDTO { }
    public class LocationHierarchyDTO { }
    public class MapRegionDTO { }
    public class MercyStatusDTO { }
    public class SaveData { }
    public class ScoreTemplateDTO { }
    public class SkuGroupDTO { }
    public class SolnorenMaterialDTO { }
}
