/*
 * An empty class with no members beyond those of object.
 */
namespace znproc.MyClass
{
    public class FkfssetClass { }
}
