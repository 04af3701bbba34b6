namespace ZnCommon.MyClass
{
    public static class PublicVar
    {
        /// <summary>
        /// The case the screens work on (病案号), set when a screen is opened.
        /// </summary>
        public static string StrCaseNo;
    }
}
