/*
 * Declares two empty synchronization classes with no data or behavior.
 */
namespace SCM.Configration.DTO.Synchronization
{
    public class ConfigrationSyncResult { }
    public class SyncItemDTO { }
}
