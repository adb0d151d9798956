/*
 * Declares ten empty Udf-related edit, import and query classes; none has properties, so instances
 * carry no data.
 */
namespace SCM.Configration.DTO.Udf
{
    public class PrivateSysCodeUdfDTO { }
    public class SysFormatEditDTO { }
    public class UdfAuthorize { }
    public class UdfButtonEditDTO { }
    public class UdfEditImportDTO { }
    public class UdfListModelDescribeDTO { }
    public class UdfListModelDescribeSearchDTO { }
    public class UdfQueryImportDTO { }
    public class UdfRecordSetLineEditDTO { }
    public class WarningItemEditDTO { }
}
