namespace Spirit.Funcs
{
    /// <summary>
    /// Container for string constants shared across function forms and menus.
    /// </summary>
    public static class MessageConst
    {
        public static class FuncsLord
        {
            /// <summary>
            /// 打开对话框的菜单后缀
            /// </summary>
            public const string DialogMenuSuffix = "...";
        }
    }
}
