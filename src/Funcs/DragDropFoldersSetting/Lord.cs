/*
 * Adds a command that lets the user edit and store the drag-and-drop folder options. Lord reads
 * the stored options with CfgsHelper.Get, passing a fresh ConfigInfo, and shows them in FrmCfg;
 * the edited FrmCfg.Config is written back only when the dialog closes with OK. ConfigInfo holds
 * the six boolean options.
 */
using Microsoft.VisualBasic.Devices;
using Spirit.Funcs;
using Spirit.Utils.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Spirit.Funcs.DragDropFoldersSetting
{
	public class Lord : FuncsLord
	{
		public Lord()
		{
			// One string serves as the button label, the menu label and the image key.
			string text = "拖放文件夹设置";
			ButtonText = text;
			MenuItemText = text;
			ImageKey = text;
			ShortCut = string.Empty;
			RenameModel = RenameModel.Both;
			DataRequired = false;
		}

		protected override void Execute(ListView listView, ToolStripStatusLabel labelStatus, ref DataTable dataTable)
		{
			FrmCfg frmCfg = new FrmCfg(CfgsHelper.Get(new ConfigInfo(), null), false);
			// Any result other than OK returns before saving, so the stored options stay
			// unchanged.
			if (frmCfg.ShowDialog() != DialogResult.OK) {
				return;
			}
			CfgsHelper.Save(frmCfg.Config, null);
		}
	}

	public class ConfigInfo
	{
		private bool selectedDirectory;

		private bool topDirectory;

		private bool allDirectories;

		private bool autoClear;

		private bool notShowingAgain;

		private bool showingNextTime;

		public bool SelectedDirectory
		{
			get
			{
				return this.selectedDirectory;
			}
			set
			{
				this.selectedDirectory = value;
			}
		}

		public bool TopDirectory
		{
			get
			{
				return this.topDirectory;
			}
			set
			{
				this.topDirectory = value;
			}
		}

		public bool AllDirectories
		{
			get
			{
				return this.allDirectories;
			}
			set
			{
				this.allDirectories = value;
			}
		}

		public bool AutoClear
		{
			get
			{
				return this.autoClear;
			}
			set
			{
				this.autoClear = value;
			}
		}

		public bool NotShowingAgain
		{
			get
			{
				return this.notShowingAgain;
			}
			set
			{
				this.notShowingAgain = value;
			}
		}

		public bool ShowingNextTime
		{
			get
			{
				return this.showingNextTime;
			}
			set
			{
				this.showingNextTime = value;
			}
		}

		/// <summary>
		/// These defaults make up the ConfigInfo that Execute hands to CfgsHelper.Get:
		/// AllDirectories and NotShowingAgain are on, and the other four flags are off.
		/// </summary>
		public ConfigInfo()
		{
			this.SelectedDirectory = false;
			this.TopDirectory = false;
			this.AllDirectories = true;
			this.AutoClear = false;
			this.NotShowingAgain = true;
			this.ShowingNextTime = false;
		}
	}
}
