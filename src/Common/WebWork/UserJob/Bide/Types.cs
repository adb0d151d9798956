/*
 * Declares SkuDeliveryJobParameter, a job parameter type with no members.
 */
namespace SCM.Contract.Common.WebWork.UserJob.Bide
{
    public class SkuDeliveryJobParameter { }
}
