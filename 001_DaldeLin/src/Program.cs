using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using SignIn;
using ZnCommon.MyClass;
using ZnybInhGarriVan.MyFrm;

namespace DaldeLin
{
    /// <summary>
    /// The start: DaldeLin.exe &lt;screen class name&gt; [key]. Signs in, sets the case key and runs the
    /// named screen of this module or of the insurance screens as its own window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: DaldeLin.exe <screen class name> [key]");
                return 2;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form form;
            try
            {
                form = Start(args[0], args.Length > 1 ? args[1] : null);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ConfigurationErrorsException)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }
            Application.Run(form);
            return 0;
        }

        public static Form Start(string screen, string key)
        {
            UserSignIn.SignIn();
            PublicVar.StrCaseNo = key;
            return CreateScreen(screen);
        }

        public static Form CreateScreen(string screen)
        {
            Type type = new[] { typeof(Program).Assembly, typeof(Frm5_1住院医保结算管理).Assembly }
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == screen && typeof(Form).IsAssignableFrom(t));
            if (type == null)
                throw new ArgumentException($"No screen named {screen}.");
            return (Form)Activator.CreateInstance(type);
        }
    }
}
