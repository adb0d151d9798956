/*
 * Declares eleven empty import DTO classes; none has members, so an instance carries no imported
 * values and needs no setup before use.
 */
namespace SCM.Configration.DTO.Import
{
    public class BankImportDTO { }
    public class ContainerImportDTO { }
    public class CountryInfoImportDTO { }
    public class DangerPackageImportDTO { }
    public class DistrictImportDTO { }
    public class FlightInfoImportDTO { }
    public class PlatformImportDTO { }
    public class SafetyAssessmentChooseDetailImportDTO { }
    public class SafetyAssessmentJudgmentDetailImportDTO { }
    public class TTJalvaviaDcLimitationImportExDTO { }
    public class WorkingHoursImportDTO { }
}
