// A namespace the screens import without using a type from it.
namespace ZnHisInterface { }
