/*
 * Declares three empty classes at the DTO namespace root, carrying no data.
 */
namespace SCM.Configration.DTO
{
    public class OperationLogEditDTO { }
    public class OperationLogQueryDTO { }
    public class Options { }
}
