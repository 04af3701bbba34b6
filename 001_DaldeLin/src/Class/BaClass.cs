/*
 * Declares BaClass with one static RunSqlCommon field shared by every instance.
 */
using System.Data.Common;
using ZnCommon.MyClass;
using NorvoZoWords;
using WeifenLuo.WinFormsUI.Docking;
using ZnCommon.MyControl;
using ZnDatabaseConnection;

namespace DaldeLin.Class;

public class BaClass
{
    private static readonly RunSqlCommon _runsqlcommon;

}
