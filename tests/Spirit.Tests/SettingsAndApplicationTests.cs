using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Spirit.Forms;
using Spirit.Funcs;
using Spirit.Model;
using Spirit.Utils.Common;
using Xunit;

namespace Spirit.Tests
{
    public class SettingsAndApplicationTests
    {
        private static readonly string startup = Application.StartupPath;

        /// <summary>Runs the function of that name, as the window of the table's type creates it, on the table.</summary>
        private static DataTable run(string name, DataTable table)
        {
            // GetRenameType decides from the table whether the file or the folder window's
            // function is created.
            FuncsFactory.Create(name, RenameHelper.GetRenameType(table)).Run(Driver.ListFor(table), new ToolStripStatusLabel(), ref table);
            return table;
        }

        private static void deleteConfig<T>()
        {
            File.Delete(Path.Combine(startup, "config", typeof(T).FullName + ".json"));
        }

        /// <summary>Runs the action with the given files under the output folder, restoring what was there.</summary>
        private static void withFiles(Dictionary<string, string> files, Action action)
        {
            // A null entry marks a file that was absent. That file is deleted afterwards, and the
            // others are restored byte for byte.
            var saved = files.Keys.ToDictionary(k => k, k => File.Exists(Path.Combine(startup, k)) ? File.ReadAllBytes(Path.Combine(startup, k)) : null);
            try
            {
                foreach (var file in files)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(startup, file.Key)));
                    File.WriteAllText(Path.Combine(startup, file.Key), file.Value);
                }
                action();
            }
            finally
            {
                foreach (var file in saved)
                {
                    if (file.Value == null) File.Delete(Path.Combine(startup, file.Key));
                    else File.WriteAllBytes(Path.Combine(startup, file.Key), file.Value);
                }
            }
        }

        /// <summary>Runs the action, closing the message boxes it shows (only while it runs).</summary>
        private static void closingMessageBoxes(Action action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        private static List<string> xmlNames(string file, string xpath)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(startup, file));
            return doc.SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText).ToList();
        }

        private static bool shellLogGets(string text)
        {
            // A fixed default path is used when the environment variable is unset.
            string log = Environment.GetEnvironmentVariable("SPIRIT_SHELL_LOG") ?? "/tmp/spirit-shell.log";
            // This polls for at most 50 × 100 ms = 5 s.
            for (int i = 0; i < 50; i++)
            {
                if (File.Exists(log) && File.ReadAllText(log).Contains(text)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        [Fact]
        public void BackgroundSettingStoresTheColourOfTheFilesWindowAndPaintsIt()
        {
            deleteConfig<Funcs.BackgroundSetting.ConfigInfo>();
            var form = new Form();
            var panel = new Panel();
            var toolStrip = new ToolStrip();
            var listView = Driver.ListFor(Driver.FilesTable());
            form.Controls.Add(panel);
            form.Controls.Add(toolStrip);
            form.Controls.Add(listView);
            Color chosen = Color.Empty;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                timer.Stop();
                // The swatches are reached through non-public members by name. The first one that
                // is not LightBlue is clicked, and its colour is recorded.
                Control small = dialog.Controls.Cast<Control>().First(c => c.GetType().Name == "BaseColorControl").Controls.Cast<Control>()
                    .First(c => ((Color)c.GetType().GetProperty("InternalColor", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(c)).ToArgb() != Color.LightBlue.ToArgb());
                small.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(small, new object[] { EventArgs.Empty });
                chosen = (Color)small.GetType().GetProperty("InternalColor", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(small);
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
            DataTable table = Driver.FilesTable();
            FuncsFactory.Create("当前软件界面颜色设置", RenameType.File).Run(listView, new ToolStripStatusLabel(), ref table);

            var config = CfgsHelper.Get(new Funcs.BackgroundSetting.ConfigInfo());
            Assert.Equal(chosen.ToArgb(), config.FileColor.ToArgb());
            // Only the file window's colour changes. The folder colour keeps its value of
            // 249,240,168.
            Assert.Equal(Color.FromArgb(249, 240, 168).ToArgb(), config.FolderColor.ToArgb());
            Assert.Equal(chosen.ToArgb(), form.BackColor.ToArgb());
            Assert.Equal(chosen.ToArgb(), panel.BackColor.ToArgb());
            Assert.Equal(chosen.ToArgb(), toolStrip.BackColor.ToArgb());

            // 下次启动时按窗口类型取色
            var folders = new Form();
            Funcs.BackgroundSetting.BackgroundMgr.SetColor(folders, RenameType.Folder);
            Assert.Equal(Color.FromArgb(249, 240, 168).ToArgb(), folders.BackColor.ToArgb());
            deleteConfig<Funcs.BackgroundSetting.ConfigInfo>();
        }

        [Fact]
        public void DoubleClickSettingSavesTheChoice()
        {
            deleteConfig<Funcs.DoubleClickSetting.ConfigInfo>();
            Driver.OnDialog<Funcs.DoubleClickSetting.FrmCfg>(f =>
            {
                Driver.Get<RadioButton>(f, "C_rbtn_OpenFile").Checked = true;
                Driver.Get<Button>(f, "btnSaveConfig").PerformClick();
            });
            run("双击列表设置", Driver.FilesTable());

            var config = CfgsHelper.Get(new Funcs.DoubleClickSetting.ConfigInfo());
            Assert.True(config.Open);
            Assert.False(config.Edit);
            deleteConfig<Funcs.DoubleClickSetting.ConfigInfo>();
        }

        [Fact]
        public void FileToolButtonsSettingSavesTheOrderSetAndKeepsOpen()
        {
            withFiles(new Dictionary<string, string>
            {
                ["RenameFileToolButtons.xml"] = "<root><name>打开</name><name>----</name><name>清空列表</name></root>",
                ["FileButtonNames.xml"] = "<funcs><func>打开</func><func>清空列表</func><func>退出系统</func></funcs>",
            }, () =>
            {
                List<string> shown = null;
                Driver.OnDialog<Funcs.ToolButtonsSetting.FrmFileButtons>(f =>
                {
                    TreeView tree = Driver.Get<TreeView>(f, "treeView1");
                    shown = tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                    // Node 2 (清空列表) moves to the top, and the ticked 退出系统 is then added right
                    // after it. The file stores "----" where the tree shows 分割线.
                    tree.SelectedNode = tree.Nodes[2];
                    Driver.Get<Button>(f, "buttonTop").PerformClick();
                    Driver.OnDialog<Funcs.ToolButtonsSetting.FrmFuncs>(funcs =>
                    {
                        Driver.Get<CheckedListBox>(funcs, "clbFuncs").SetItemChecked(2, true);
                        Driver.Get<Button>(funcs, "btnOK").PerformClick();
                    });
                    Driver.Get<Button>(f, "buttonFuncs").PerformClick();
                    Driver.Get<Button>(f, "buttonOK").PerformClick();
                });
                closingMessageBoxes(() => run("文件工具栏按钮设置", Driver.FilesTable()));

                Assert.Equal(new[] { "打开", "分割线", "清空列表" }, shown);
                Assert.Equal(new[] { "清空列表", "退出系统", "打开", "----" }, xmlNames("RenameFileToolButtons.xml", "root/name"));
            });
        }

        [Fact]
        public void FolderToolButtonsSettingWritesTheFoldersToolbar()
        {
            withFiles(new Dictionary<string, string>
            {
                ["RenameFileToolButtons.xml"] = "<root><name>添加文件</name></root>",
                ["RenameFolderToolButtons.xml"] = "<root><name>添加目录</name><name>分隔符</name><name>清空列表</name></root>",
            }, () =>
            {
                Driver.OnDialog<Funcs.ToolButtonsSetting.FrmFileButtons>(f =>
                {
                    TreeView tree = Driver.Get<TreeView>(f, "treeView1");
                    tree.SelectedNode = tree.Nodes[0];
                    // Deleting 添加目录 writes only the folders file. Its 分隔符 entry is saved back as
                    // "----".
                    Driver.Get<Button>(f, "buttonDel").PerformClick();
                    Driver.Get<Button>(f, "buttonOK").PerformClick();
                });
                closingMessageBoxes(() => run("文件夹工具栏按钮设置", Driver.FoldersTable()));

                Assert.Equal(new[] { "----", "清空列表" }, xmlNames("RenameFolderToolButtons.xml", "root/name"));
                Assert.Equal(new[] { "添加文件" }, xmlNames("RenameFileToolButtons.xml", "root/name"));
            });
        }

        [Fact]
        public void StartupSettingSavesOnOkOnlyAndShowsTheSavedChoice()
        {
            deleteConfig<Funcs.StartupSetting.ConfigInfo>();
            Driver.OnDialog<Funcs.StartupSetting.FrmMain>(f =>
            {
                Driver.Get<RadioButton>(f, "rdbFolderModel").Checked = true;
                Driver.Get<Button>(f, "btn_save").PerformClick();
            });
            run("软件启动设置", Driver.FilesTable());
            var config = CfgsHelper.Get(new Funcs.StartupSetting.ConfigInfo());
            // Saving with the folder choice clears both FileModel and ShowOption.
            Assert.True(config.FolderModel && !config.FileModel && !config.ShowOption);

            bool shownSaved = false, closed = false;
            Driver.OnDialog<Funcs.StartupSetting.FrmMain>(f =>
            {
                shownSaved = Driver.Get<RadioButton>(f, "rdbFolderModel").Checked;
                Driver.Get<RadioButton>(f, "rdbFileModel").Checked = true;
                // Cancel must close the window without saving, so the stored FolderModel survives.
                Driver.Get<Button>(f, "btn_cancel").PerformClick();
                closed = f.DialogResult == DialogResult.Cancel;
                if (!closed) f.Close();
            });
            run("软件启动设置", Driver.FilesTable());
            Assert.True(shownSaved);
            Assert.True(closed);
            Assert.True(CfgsHelper.Get(new Funcs.StartupSetting.ConfigInfo()).FolderModel);
            deleteConfig<Funcs.StartupSetting.ConfigInfo>();
        }

        [Fact]
        public void StartRunsTheWindowOfTheStartupSettingOrTheOneChosen()
        {
            var files = new FrmRenameFiles();
            var folders = new FrmRenameFolders();
            // With ShowOption off, the saved model picks the window directly without asking.
            CfgsHelper.Save(new Funcs.StartupSetting.ConfigInfo { FileModel = true, ShowOption = false });
            Assert.Same(files, Program.GetStartForm(files, folders));
            CfgsHelper.Save(new Funcs.StartupSetting.ConfigInfo { FolderModel = true, ShowOption = false });
            Assert.Same(folders, Program.GetStartForm(files, folders));

            // 默认“显示选择界面”：选择文件夹改名界面；关闭选择界面而未选择则不运行窗口
            deleteConfig<Funcs.StartupSetting.ConfigInfo>();
            Driver.OnDialog<Funcs.StartupSetting.FrmOption>(f => Driver.Get<Button>(f, "btnFolders").PerformClick());
            Assert.Same(folders, Program.GetStartForm(files, folders));
            Driver.OnDialog<Funcs.StartupSetting.FrmOption>(f => f.Close());
            // Closing the option window without a choice returns null, so no window is run.
            Assert.Null(Program.GetStartForm(files, folders));
        }

        [Fact]
        public void FirstUsingTipShowsUntilDontShowAgainIsTicked()
        {
            string flag = Path.Combine(startup, "FirstUsingTip.txt");
            // The existence of the flag file alone suppresses the tip. Ticking "don't show again"
            // creates it.
            File.Delete(flag);
            int shown = 0;
            Driver.OnDialog<Funcs.FirstUsingTip.FrmMain>(f => { shown++; Driver.Get<Button>(f, "buttonOk").PerformClick(); });
            Funcs.FirstUsingTip.Lord.Show();
            Driver.OnDialog<Funcs.FirstUsingTip.FrmMain>(f =>
            {
                shown++;
                Driver.Get<CheckBox>(f, "checkBoxDontShow").Checked = true;
                Driver.Get<Button>(f, "buttonOk").PerformClick();
            });
            Funcs.FirstUsingTip.Lord.Show();
            Assert.Equal(2, shown);
            Assert.True(File.Exists(flag));
            Funcs.FirstUsingTip.Lord.Show();
            Assert.Equal(2, shown);
            File.Delete(flag);
        }

        [Fact]
        public void PluginsCustomizeOpensTheContactWindow()
        {
            bool shown = false;
            Driver.OnDialog<Funcs.ContactUs.FrmMain>(f => { shown = true; Driver.Get<Button>(f, "btnOK").PerformClick(); });
            run("功能定制", Driver.FilesTable());
            Assert.True(shown);
        }

        [Fact]
        public void ContactUsHandsItsLinksToTheShell()
        {
            Driver.OnDialog<Funcs.ContactUs.FrmMain>(f =>
            {
                LinkLabel link = Driver.Get<LinkLabel>(f, "linkMail");
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                f.Close();
            });
            run("联系客服", Driver.FilesTable());
            Assert.True(shellLogGets("xdg-open mailto:contact@tools.example"));
        }

        [Fact]
        public void OfficialWebsiteHandsTheHomePageToTheShell()
        {
            run("官方网站", Driver.FilesTable());
            Assert.True(shellLogGets("xdg-open http://software.example"));
        }

        [Fact]
        public void SponsorShowsItsWindow()
        {
            string text = null;
            Driver.OnDialog<Funcs.Sponsor.FrmMain>(f => { text = f.Text; f.Close(); });
            run("捐赠赞助", Driver.FilesTable());
            Assert.Equal("捐赠赞助支持本软件", text);
        }

        [Fact]
        public void ShortCutCreatingPutsALauncherOnTheDesktop()
        {
            string desktop = Driver.NewFolder();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                closingMessageBoxes(() => run("创建桌面快捷方式", Driver.FilesTable()));
                string text = File.ReadAllText(Path.Combine(desktop, "文件名精灵.desktop"));
                Assert.Contains("Exec=mono \"" + Application.ExecutablePath + "\"", text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            }
        }

        private static string[] newNames(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (string)r["ColumnFileNameTrim"]).ToArray();
        }

        [Fact]
        public void PluginMenuItemNumbersTheListAndOtherNamesComeFromRenamedllFiles()
        {
            string plugins = Path.Combine(startup, "Plugins");
            string dll = Path.Combine(startup, "NumberingPlugin.dll");
            Directory.CreateDirectory(plugins);
            // The flag file keeps the first-use tip from opening when the window is shown.
            File.WriteAllText(Path.Combine(startup, "FirstUsingTip.txt"), "");
            var window = new Driver.FilesWindow();
            try
            {
                File.Copy(dll, Path.Combine(plugins, "NumberingPlugin.dll"), true);
                // order.txt lists the plugin names, one per line.
                File.WriteAllText(Path.Combine(plugins, "order.txt"), "NumberingPlugin\n");
                // 插件随附的接口程序集导出接口本身，不是插件
                File.Copy(typeof(SpiritPlugins.IRenameEcdove).Assembly.Location, Path.Combine(plugins, "SpiritPlugins.dll"), true);
                window.Show();
                string folder = Driver.NewFolder("x.txt", "y.txt");
                DataTable table = window.Add(Path.Combine(folder, "x.txt"), Path.Combine(folder, "y.txt"));
                Driver.Get<ToolStripMenuItem>(window, "pluginMenu").DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "序号前缀").PerformClick();
                Assert.Equal(new[] { "01_x.txt", "02_y.txt" }, newNames(table));

                // 工厂不认识的名称由 Plugins/<名称>.renamedll 提供
                File.Copy(dll, Path.Combine(plugins, "序号前缀.renamedll"), true);
                // The .renamedll copy numbers the names again, so 01_x.txt becomes 01_01_x.txt. An
                // unknown name yields null.
                Assert.Equal(new[] { "01_01_x.txt", "02_02_y.txt" }, newNames(run("序号前缀", table)));
                Assert.Null(FuncsFactory.Create("没有的插件", RenameType.File));
            }
            finally
            {
                window.Hide();
                Directory.Delete(plugins, true);
            }
        }

        [Fact]
        public void SwitchSoftwareShowsTheOtherWindow()
        {
            File.WriteAllText(Path.Combine(startup, "FirstUsingTip.txt"), "");
            var files = new FrmRenameFiles();
            var folders = new FrmRenameFolders();
            files.Show();
            switchButton(files).PerformClick();
            Assert.True(folders.Visible && !files.Visible);
            switchButton(folders).PerformClick();
            Assert.True(files.Visible && !folders.Visible);
            files.Hide();
        }

        private static ToolStripItem switchButton(Form window)
        {
            return Driver.Get<ToolStrip>(window, "toolStrip").Items.Cast<ToolStripItem>().First(item => item.Text == "切换界面");
        }

        [Fact]
        public void UpgradeCheckingReadsTheServersAnswer()
        {
            // 已显示的文件窗口的检测线程先结束，免得它们也问到这个服务
            foreach (FrmRenameFiles window in Application.OpenForms.OfType<FrmRenameFiles>().ToList())
            {
                // The ?. covers windows whose update-check thread is null.
                Driver.Get<Thread>(window, "_thread_update_check")?.Join();
            }
            // With port 0 the stub picks a free port and prints it as its first output line.
            var server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(startup, "../../../../../stubs/UpgradeServer/upgrade_server.py") + "\" 1.2.0 1.1.0 --port 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try
            {
                // Sending every request through the stub as a proxy means Checking reaches it
                // whatever host it asks for.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(server.StandardOutput.ReadLine()));
                var info = Upgrade.Checking.Get();
                Assert.True(info.Success && info.Upgrade && info.Force);
                Assert.Equal("http://software.example/download/1.2.0", info.Url);
                Assert.Contains("1.0.0", info.Prompt);

                server.Kill();
                server.WaitForExit();
                // Once the server is gone, Get returns null instead of throwing.
                Assert.Null(Upgrade.Checking.Get());
            }
            finally
            {
                // The default proxy is put back so later tests do not route through a dead port.
                WebRequest.DefaultWebProxy = proxy;
                if (!server.HasExited) server.Kill();
            }
        }
    }
}
