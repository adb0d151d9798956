/*
 * Declares the operation log service contract: searching logs with dynamic search parameters,
 * fetching one edit DTO by id or query DTOs for a list of ids, and a generic creation call from
 * two values.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Configration.DTO;

namespace SCM.Configration.Service.IService;

public interface IOperationLogService
{
    List<OperationLogQueryDTO> SearchOperationLogList(SearchParameters param);
    OperationLogEditDTO GetOperationLog(string id);
    List<OperationLogQueryDTO> GetOperationLogListByIdList(List<string> idList);

    /// <summary>
    /// Both snapshots share the generic type T, and executeDetail may be omitted, in which case it
    /// defaults to null.
    /// </summary>
    string TryCreateOperationLogFromDtoCompare<T>(
        T beforeDto,
        T afterDto,
        string moduleCode,
        string dataId,
        string dataSign,
        string description,
        string operationType,
        string? executeDetail = null);
}
