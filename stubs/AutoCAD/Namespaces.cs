// Stand-in for the AutoCAD host program (see README): namespaces the add-in opens but takes nothing from.
namespace Autodesk.AutoCAD.Geometry { internal static class Namespace { } }
namespace Autodesk.AutoCAD.Colors { internal static class Namespace { } }
namespace Autodesk.AutoCAD.EditorInput { internal static class Namespace { } }
namespace Autodesk.AutoCAD.DatabaseServices { internal static class Namespace { } }
namespace Autodesk.AutoCAD.Windows { internal static class Namespace { } }
namespace Autodesk.AutoCAD.Internal { internal static class Namespace { } }
namespace Autodesk.AutoCAD.Internal.Windows { internal static class Namespace { } }
