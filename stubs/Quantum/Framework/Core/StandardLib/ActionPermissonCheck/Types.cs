// Stand-in for the Quantum framework: the web menu's permission check.
namespace Quantum.Framework.Core.StandardLib.ActionPermissonCheck
{
    public interface IActionPermissonCheck
    {
        List<PermissionMapDTO> GetPermissionMap(PermissionCheckRequest param);
    }

    public class PermissionCheckRequest
    {
        public string SysId { get; set; }
    }

    /// <summary>
    /// One web url and the permission code that guards it.
    /// </summary>
    public class PermissionMapDTO
    {
        public string SysId { get; set; }
        public string Url { get; set; }
        public string Prm { get; set; }
    }
}
