// A namespace a screen imports without using a type from it.
namespace DaldeLin.CommonHelper { }
