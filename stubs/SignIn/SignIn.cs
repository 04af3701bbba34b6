// Stand-in for the hospital system's sign-in, which opened this module's screens and is not here.
// It signs in the user named in the settings file (DaldeLin.exe.config, appSettings) and leaves the
// user's permissions and the fee names in ZnCommon.Interface.Variable, as the screens expect:
//   SignIn.User          the user; the sign-in refuses an empty one
//   SignIn.Permissions   the permission numbers granted (0-999), comma-separated, e.g. "114"
//   Variable.Str费用项目  the fee item names, comma-separated
//   Variable.Str费用统计  the fee statistics names, comma-separated
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using ZnCommon.Interface;

namespace SignIn
{
    public static class UserSignIn
    {
        private const int PermissionCount = 1000;

        public static void SignIn()
        {
            var settings = ConfigurationManager
                .OpenExeConfiguration(Assembly.GetExecutingAssembly().Location).AppSettings.Settings;
            string Get(string key) => settings[key]?.Value ?? "";
            string[] List(string key) =>
                Get(key).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();

            if (Get("SignIn.User").Trim().Length == 0)
                throw new ConfigurationErrorsException("No user to sign in: set appSettings SignIn.User.");

            var boQx = new bool[PermissionCount];
            foreach (string number in List("SignIn.Permissions"))
                boQx[int.Parse(number)] = true;
            Variable.BoQx = boQx;
            Variable.Str费用项目 = List("Variable.Str费用项目");
            Variable.Str费用统计 = List("Variable.Str费用统计");
        }
    }
}
