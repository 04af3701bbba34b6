using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DaldeLin.FrmBl;
using DaldeLin.FrmMkhdzbl;
using DaldeLin.Frm病历管理;
using SignIn;
using ZnCommon.MyClass;
using znproc.MyClass;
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
            return CreateScreen(screen, key);
        }

        /// <summary>
        /// The screens that take arguments get them from the key: FrmBlMain the case, FrmMkhDictEdit
        /// the 编码 of its dictionary row (a new row without a key), FrmB病案首页 the case's 病案号.
        /// </summary>
        public static Form CreateScreen(string screen, string key = null)
        {
            switch (screen)
            {
                case nameof(FrmBlMain):
                    return new FrmBlMain(key);
                case nameof(FrmMkhDictEdit):
                    var dict = new MyCommon().GetTableSchema("tb_MkhDict");
                    return key == null
                        ? new FrmMkhDictEdit("字典新增", dict.NewRow(), "A")
                        : new FrmMkhDictEdit("字典修改", Row(dict, "tb_MkhDict", key), "E");
                case nameof(FrmB病案首页):
                    return new FrmB病案首页(Row(new MyCommon().GetTableSchema("tb_blfzxx1"), "tb_blfzxx1", key));
            }
            Type type = new[] { typeof(Program).Assembly, typeof(Frm5_1住院医保结算管理).Assembly }
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == screen && typeof(Form).IsAssignableFrom(t));
            if (type == null)
                throw new ArgumentException($"No screen named {screen}.");
            return (Form)Activator.CreateInstance(type);
        }

        private static DataRow Row(DataTable dt, string table, string key)
        {
            return dt.Rows.Find(key) ?? throw new ArgumentException($"No row of {table} has the key '{key}'.");
        }
    }
}
