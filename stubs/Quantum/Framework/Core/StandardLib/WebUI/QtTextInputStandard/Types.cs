// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.Framework.Core.StandardLib.WebUI.QtTextInputStandard
{
    public class AutoComplateItem { }
}
