// Namespaces that the scripts name in a using directive and that hold nothing of this part of the client.
namespace InterMsg { }
namespace XmlParse { }
namespace LibNet { }
namespace Engine.Utility { }
namespace Automation { }
// The DOTween plug-in's namespace: the scripts call nothing in it.
namespace DG.Tweening { }
