using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Spirit.Model;
using Spirit.Utils.Common;

namespace Spirit.Funcs.RandomNames
{
    /// <summary>
    /// 随机命名
    /// </summary>
    public class Lord : FuncsLord
    {
        /// <summary>
        /// One instance is shared by all rows, so names drawn in a tight loop come from one
        /// sequence. Fresh clock-seeded instances could share a seed and repeat.
        /// </summary>
        private static readonly Random random = new Random();

        public Lord()
        {
            string text = "随机命名";
            ButtonText = text;
            MenuItemText = text;
            ImageKey = text;
            ShortCut = "";
            IsTool = true;
            RenameModel = RenameModel.Both;
            Suffix = string.Empty;
        }

        /// <summary>
        /// dataTable is left untouched when the list is empty or the dialog is cancelled. Settings
        /// are saved before renaming so the dialog reopens with them.
        /// </summary>
        protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
        {
            if (General.IsEmptyListView(listView))
            {
                return;
            }

            using FrmCfg frmCfg = new FrmCfg(CfgsHelper.Get(new ConfigInfo()));
            if (frmCfg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            CfgsHelper.Save(frmCfg.Config);
            dataTable = run(dataTable, frmCfg.Config);
        }

        /// <summary>
        /// 按设置给每一行生成随机的新名称
        /// </summary>
        private static DataTable run(DataTable dataTable, ConfigInfo config)
        {
            // Works on a copy; the caller sees the result only through the ref assignment in
            // Execute.
            DataTable newTable = dataTable.Copy();
            // For files the random text goes between name and extension. For example, "report.txt"
            // with OldNameAndRandom and "aB3" gives "reportaB3.txt". Folder names are used whole.
            bool isFile = RenameHelper.GetRenameType(newTable) == RenameType.File;
            foreach (DataRow dr in newTable.Rows)
            {
                string old = (string)dr[General.NewFileName];
                string name = isFile ? Path.GetFileNameWithoutExtension(old) : old;
                string ext = isFile ? Path.GetExtension(old) : "";
                string rnd = getRandomText(config);
                switch (config.RandomType)
                {
                    // "[F]" stands for the current name. For example, template "IMG_[F]_" with
                    // name "cat" and random "x9" gives "IMG_cat_x9".
                    case RandomType.NewNameAndRandom: name = config.NewNameAndRandom.Replace("[F]", name) + rnd; break;
                    case RandomType.RandomAndNewName: name = rnd + config.RandomAndNewName.Replace("[F]", name); break;
                    case RandomType.OldNameAndRandom: name = name + rnd; break;
                    case RandomType.RandomAndOldName: name = rnd + name; break;
                    // Any Pattern other than "0" or "2", including the default "1", puts the
                    // random text in front.
                    case RandomType.Pattern:
                        // 格式[0]：后缀模式 [1]：前缀模式 [2]：替换
                        name = config.Pattern.Trim() == "0" ? name + rnd : config.Pattern.Trim() == "2" ? rnd : rnd + name;
                        break;
                    // RandomType.Random, the default, replaces the whole name; a file still keeps
                    // its extension.
                    default: name = rnd; break;
                }
                dr[General.NewFileName] = General.Trim(name + ext);
            }
            return newTable;
        }

        /// <summary>
        /// 由所选字符类型组成、长度在设置范围内的随机字符串
        /// </summary>
        private static string getRandomText(ConfigInfo config)
        {
            List<string> sets = new List<string>();
            if (config.LowerCase) sets.Add("abcdefghijklmnopqrstuvwxyz");
            if (config.UpperCase) sets.Add("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
            if (config.Number) sets.Add("0123456789");
            if (config.Custom) sets.Add(config.Defined);
            // null marks the Chinese set, which is drawn from a code range instead of a string.
            // Each selected set is equally likely per character, so a digit is as likely as a
            // letter.
            if (config.Chinese) sets.Add(null);

            // Random.Next's upper bound is exclusive, hence +1: the defaults 3 and 6 give 3 to 6
            // characters. Minimun <= 0 means exactly Maximum characters. A Minimun above Maximum +
            // 1 makes Next throw.
            int length = config.Minimun <= 0 ? config.Maximum : random.Next(config.Minimun, config.Maximum + 1);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                // For length > 0, at least one set must be selected, and Defined must be non-empty
                // when Custom is on; otherwise the index is out of range.
                string set = sets[random.Next(sets.Count)];
                // null 为汉字：常用汉字区 U+4E00～U+9FA5
                sb.Append(set == null ? (char)random.Next(0x4E00, 0x9FA6) : set[random.Next(set.Length)]);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// 随机命名的模式
    /// </summary>
    public enum RandomType
    {
        Random,
        NewNameAndRandom,
        RandomAndNewName,
        OldNameAndRandom,
        RandomAndOldName,
        Pattern
    }

    /// <summary>
    /// 随机命名的设置
    /// </summary>
    public class ConfigInfo
    {
        public int Minimun { get; set; } = 3;
        public int Maximum { get; set; } = 6;
        public bool UpperCase { get; set; } = true;
        public bool LowerCase { get; set; } = true;
        public bool Chinese { get; set; } = true;
        public bool Number { get; set; } = true;
        public bool Custom { get; set; }
        public string Defined { get; set; } = "";
        public RandomType RandomType { get; set; }
        public string NewNameAndRandom { get; set; } = "";
        public string RandomAndNewName { get; set; } = "";
        public string Pattern { get; set; } = "1";
    }
}
