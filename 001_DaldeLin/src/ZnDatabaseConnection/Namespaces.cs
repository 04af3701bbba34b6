// Namespaces the screens import without using a type from them.
namespace ZnDatabaseConnection.SqlRun { }
namespace ZnDatabaseConnection.Sql { }
namespace ZnDatabaseConnection.Bus { }
