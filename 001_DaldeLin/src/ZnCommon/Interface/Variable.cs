namespace ZnCommon.Interface
{
    /// <summary>
    /// What the sign-in leaves for the screens: the permission flags by number and the fee names.
    /// </summary>
    public static class Variable
    {
        public static bool[] BoQx;
        public static string[] Str费用项目;
        public static string[] Str费用统计;
    }
}
