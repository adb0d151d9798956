/*
 * Declares three member-less types for matrix distance parameters and sort results.
 */
namespace SCM.Contract.Common
{
    public class MatrixDistanceCalcParam { }
    public class MatrixDistanceSortParam { }
    public class SortResult { }
}
