// Namespaces the screens import without using a type from them.
namespace ZnCommon.MyGridView { }
namespace ZnCommon.ExpandControl { }
namespace ZnCommon.WinControl { }
