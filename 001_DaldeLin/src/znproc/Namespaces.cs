// A namespace a screen imports without using a type from it.
namespace znproc.Frm病历浏览 { }
