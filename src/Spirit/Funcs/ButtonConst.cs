/*
 * Holds constant button text and, in a nested class under the same member name, its shortcut key
 * text. Consts are copied into callers when they compile.
 */
namespace Spirit.Funcs
{
    /// <summary>
    /// 按钮文本与快捷键
    /// </summary>
    public static class ButtonConst
    {
        public const string UpLowercase = "大写小写";

        public static class ShortcutKeys
        {
            public const string UpLowercase = "Ctrl+Shift+U";
        }
    }
}
