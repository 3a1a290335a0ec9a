/*
 * Stores the choice of what to do when a new name repeats an existing one, and lets the user edit
 * it. Execute loads the saved ConfigInfo, using the constructor defaults when nothing is saved,
 * shows FrmCfg over it, and saves the dialog's Config only on OK.
 */
using System.Data;
using System.Windows.Forms;
using Spirit.Utils.Common;

namespace Spirit.Funcs.NamesRepeatedSetting
{
	/// <summary>
	/// 重名设置：新名称重复时的处理方式。
	/// </summary>
	public class Lord: FuncsLord
	{
		/// <summary>
		/// 构造方法。
		/// </summary>
		public Lord()
		{
			string text = "重名设置";
			ButtonText = text;
			MenuItemText = text;
			ImageKey = text;
			ShortCut = "";
			
			RenameModel = Funcs.RenameModel.Both;
			DataRequired = false;
		}
		
		/// <summary>
		/// 执行。
		/// </summary>
		/// <param name="listView">当前的项目列表。</param>
		/// <param name="labelStatus">状态条。</param>
		/// <param name="dataTable">相关数据列表。</param>
		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable) {
			ConfigInfo configInfo = CfgsHelper.Get<ConfigInfo>(new ConfigInfo());
			
			FrmCfg frmCfg = new FrmCfg(configInfo);
			
			if(frmCfg.ShowDialog() != DialogResult.OK){
				return;
			}
			
			CfgsHelper.Save(frmCfg.Config);
		}
	}
	
	public class ConfigInfo
	{
		/// <summary>
		/// 序号在 Pattern 中的标识。
		/// </summary>
		public static string NameTag = "*";

		public string Pattern { get; set; }
		public bool Warning { get; set; }
		public bool AddNumber { get; set; }
		
		public ConfigInfo()
		{
			// By default the tag is wrapped in parentheses, a warning is shown and no number is
			// added.
			Pattern = "(*)";
			AddNumber = false;
			Warning = true;
		}
	}
}
