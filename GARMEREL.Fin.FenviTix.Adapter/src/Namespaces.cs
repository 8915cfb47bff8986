// Namespaces that the adapters import and that hold none of the types they use: the adapter's own
// Validate and Common, and parts of the framework, the integration host, the finance module and other
// modules. A namespace with no type does not reach other assemblies, so they are declared here for the
// using directives.
namespace GARMEREL.Fin.FenviTix.Adapter.Validate { }
namespace GARMEREL.Fin.FenviTix.Adapter.Common { }
namespace GARMEREL.Lib.Util { }
namespace GARMEREL.Lib.Web { }
namespace GARMEREL.Lib.Server.Filter { }
namespace GARMEREL.Eai.FenviTix.Intf { }
namespace GARMEREL.Eai.FenviTix.IService.Dto { }
namespace GARMEREL.Eai.FenviTix.Lib.Business { }
namespace GARMEREL.Eai.FenviTix.Adapter.Properties { }
namespace GARMEREL.Fin.Lan.Intf { }
namespace GARMEREL.Fin.Lan.Intf.Views { }
namespace GARMEREL.Fin.Lan.IService { }
namespace GARMEREL.Fin.Moeda { }
namespace GARMEREL.Fin.Moeda.Intf { }
namespace GARMEREL.Fin.Parametros.Intf { }
namespace GARMEREL.Fin.Conta.Intf { }
namespace GARMEREL.Fin.Sistema.Intf { }
namespace GARMEREL.Fin.Titulo.Intf { }
namespace GARMEREL.Fin.Utils.Server { }
namespace GARMEREL.Fis.Enderecos.IService { }
namespace GARMEREL.Imb.Reajuste.Intf { }
namespace GARMEREL.Imb.Pedido.Intf { }
namespace GARMEREL.Imb.Nota.Intf { }
namespace GARMEREL.Glb.CTB.Intf { }
namespace GARMEREL.Glb.Pessoa.Intf { }
namespace GARMEREL.Glb.Estoque.Intf { }
