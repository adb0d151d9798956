/*
 * Declares DTOEventLog, an event-log transfer type with no members.
 */
namespace SCM.Contract.Configration.DTO
{
    public class DTOEventLog { }
}
