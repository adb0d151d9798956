// Namespaces that the contract's using directives name but that hold no type it uses.
namespace Quantum.FrameWorkCore.Common.Data { }
namespace Quantum.FrameWorkCore.Domain { }
namespace Quantum.Framework.EnumerableExtensions { }
namespace Quantum.Framework.Extensions { }
namespace Quantum.Framework.WebAppExtensions { }
namespace Quantum.Framework.Core.StandardLib.WebUI.AttributeTool { }
namespace SCM.Configration.DTO.View { }
namespace SCM.Configration.DTO.Command { }
