/*
 * Runs the number conversion in two modal steps. Execute does nothing for an empty list. It then
 * loads the saved ConfigInfo or its defaults, lets the user pick a direction in FrmCfg and saves
 * the choice, and passes the table and the choice to FrmRun. The caller's table is replaced
 * through the ref parameter only when FrmRun ends with OK, so a cancel at either step leaves it as
 * it was.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.Number2Chinese
{
	/// <summary>
	/// 重命名方位。
	/// </summary>
	public class Lord: FuncsLord
	{
		/// <summary>
		/// 构造方法。
		/// </summary>
		public Lord()
		{
			string text = "数字转中文";
			
			ButtonText = text;
			MenuItemText = text;
			ImageKey = text;
			
			ShortCut = "";
			
			IsTool = true;
			
			RenameModel = Funcs.RenameModel.Both;
			Suffix = string.Empty;
		}
		/// <summary>
		/// 执行。
		/// </summary>
		/// <param name="listView">当前的项目列表。</param>
		/// <param name="labelStatus">状态条。</param>
		/// <param name="dataTable">相关数据列表。</param>
		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable) {
			if (General.IsEmptyListView(listView)) {
				return;
			}
			
			ConfigInfo configInfo = CfgsHelper.Get<ConfigInfo>(new ConfigInfo());
			using FrmCfg frmCfg = new FrmCfg(configInfo);
			
			if(frmCfg.ShowDialog() != DialogResult.OK){
				return;
			}
			
			// Config returns the same instance that was passed to FrmCfg, so this holds the values
			// that Bt_OkClick wrote into it.
			configInfo = frmCfg.Config;
			CfgsHelper.Save(configInfo);
			
			FrmRun frmRun = new FrmRun(dataTable, configInfo);
			
			if(frmRun.ShowDialog() != DialogResult.OK){
				return;
			}
			
			dataTable = frmRun.NewDataTable;
		}
	}

	public class ConfigInfo
	{
		public bool ChineseNumber { get; set; }
		public bool ChineseCharacter { get; set; }
		public ConfigInfo()
		{
			// The default direction is to Chinese digits, so rb2 is checked on first use.
			ChineseNumber = true;
			ChineseCharacter = false;
		}
	}

	/// <summary>
	/// 配置窗口。
	/// </summary>
	public class FrmCfg: Form
	{
		/// <summary>
		/// Returns the object given to the constructor, not a copy. OK edits that object in place.
		/// </summary>
		public ConfigInfo Config{get{return configInfo;}}
		private ConfigInfo configInfo;
		
		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="configInfo">配置信息。</param>
		public FrmCfg(ConfigInfo configInfo) {
			this.configInfo = configInfo;
			
			InitializeComponent();
		}
		
		#region Event handling
		void Form_Load(object sender, EventArgs e) {
			this.AcceptButton = bt_Ok;
			this.CancelButton = bt_Cancel;
			
			bt_Ok.Click += Bt_OkClick;
			bt_Cancel.Click += Bt_CancelClick;

			// rb1 and rb2 share one container, so checking one clears the other. A stored value of
			// true for ChineseNumber therefore wins, because rb2 is set last.
			rb1.Checked = configInfo.ChineseCharacter;
			rb2.Checked = configInfo.ChineseNumber;
		}
		
		void Bt_OkClick(object sender, EventArgs e) {
			configInfo.ChineseCharacter = rb1.Checked;
			// Choosing rb1 stores ChineseNumber as false, which FrmRun takes as converting back to
			// Arabic digits.
			configInfo.ChineseNumber = rb2.Checked;
			this.DialogResult = DialogResult.OK;
		}
		
		void Bt_CancelClick(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion
		
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 资源清理方法。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// 绘制窗口。
		/// </summary>
		void InitializeComponent()
		{
			this.rb2 = new RadioButton();
			this.rb1 = new RadioButton();
			this.bt_Ok = new Button();
			this.bt_Cancel = new Button();
			this.label2 = new Label();
			this.progressBar1 = new ProgressBar();
			this.SuspendLayout();
			// 
			// rb2
			// 
			this.rb2.AutoSize = true;
			this.rb2.Location = new Point(52, 39);
			this.rb2.Name = Const.GetColumnName("E20191221082655573");
			this.rb2.Size = new Size(275, 16);
			this.rb2.TabIndex = 2;
			this.rb2.TabStop = true;
			this.rb2.Text = Const.GetColumnName("E1901210137353159385");
			this.rb2.UseVisualStyleBackColor = true;
			// 
			// rb1
			// 
			this.rb1.AutoSize = true;
			this.rb1.Location = new Point(52, 71);
			this.rb1.Name = Const.GetColumnName("E181954330415132432");
			this.rb1.Size = new Size(251, 16);
			this.rb1.TabIndex = 3;
			this.rb1.TabStop = true;
			this.rb1.Text = Const.GetColumnName("E1901210137353159386");
			this.rb1.UseVisualStyleBackColor = true;
			// 
			// bt_Ok
			// 
			this.bt_Ok.Location = new Point(254, 146);
			this.bt_Ok.Name = Const.GetColumnName("E18221216112138");
			this.bt_Ok.Size = new Size(75, 23);
			this.bt_Ok.TabIndex = 6;
			this.bt_Ok.Text = Const.GetColumnName("E1639");
			this.bt_Ok.UseVisualStyleBackColor = true;
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.Location = new Point(340, 146);
			this.bt_Cancel.Name = Const.GetColumnName("E1901210137353159387");
			this.bt_Cancel.Size = new Size(75, 23);
			this.bt_Cancel.TabIndex = 7;
			this.bt_Cancel.Text = Const.GetColumnName("E1901210137353159322");
			this.bt_Cancel.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(16, 41);
			this.label2.Name = Const.GetColumnName("E16714");
			this.label2.Size = new Size(29, 12);
			this.label2.TabIndex = 9;
			this.label2.Text = Const.GetColumnName("E130839");
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new Point(52, 103);
			this.progressBar1.Name = Const.GetColumnName("E182210160913311816");
			this.progressBar1.Size = new Size(363, 18);
			this.progressBar1.TabIndex = 8;
			// 
			// FrmCfg
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(427, 181);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.bt_Ok);
			this.Controls.Add(this.rb1);
			this.Controls.Add(this.rb2);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Const.GetColumnName("E16226271022236");
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "";
			this.Load += Form_Load;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private RadioButton rb2;
		private RadioButton rb1;
		private Button bt_Ok;
		private Button bt_Cancel;
		private System.ComponentModel.IContainer components;
		private Label label2;
		private ProgressBar progressBar1;
		#endregion
	}
}
