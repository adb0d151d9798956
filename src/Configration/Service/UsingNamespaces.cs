// Namespaces that the interfaces' using directives name but that hold no type they use.
namespace SCM.Configration.DTO.Export { }
namespace SCM.Contract.Configration.Common { }
namespace SCM.Contract.WMS7.Model { }
namespace SCM.Message.DTO.MsgDTO { }
namespace SCM.Mobile.DTO.Edit { }
