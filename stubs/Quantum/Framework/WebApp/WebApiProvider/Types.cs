// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.Framework.WebApp.WebApiProvider
{
    public class ApiResult<T> { }
}
