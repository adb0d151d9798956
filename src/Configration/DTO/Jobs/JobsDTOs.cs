/*
 * Declares two empty classes that carry no data or behavior.
 */
namespace SCM.Configration.DTO.Jobs
{
    public class SyncBaseDataToConfigurationJobsParameter { }
    public class SyncBaseDataToConfigurationJobsResult { }
}
