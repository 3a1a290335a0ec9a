/*
 * Shows a window that searches configured folders for files by name and lets the user copy chosen
 * results into a table owned by the caller. Pressing Enter in the keyword box runs SearchFiles on
 * a new thread. SearchFiles reads the folder list and match mode from the config, fills dataTable,
 * and then, through BeginInvoke, resizes the virtual list view, which draws its rows from
 * dataTable on demand. The add, replace and remove buttons edit mainTable, which CreateInstance
 * rebinds on every call, and then raise ListChanged so the table's owner can refresh. The match
 * mode is saved to the config when the menu choice changes, and read back on load and at each
 * search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Common = Spirit.Utils.Common.General;
using Cfg = Spirit.Utils.Common.CfgsHelper;
using IconImageProvider = Spirit.Utils.Common.IconImageProvider;

namespace Spirit.Funcs.FilesSearching
{
	public class FrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Subscribers are told after the add, replace or remove actions have changed mainTable, so
		/// they can redraw their view of it.
		/// </summary>
		public delegate void ListChangedDelegate();
		public event ListChangedDelegate ListChanged;

		/// <summary>
		/// Holds the search results and backs the virtual list view: row index N of this table is
		/// list item N.
		/// </summary>
		private DataTable dataTable;
		/// <summary>
		/// Table owned by the caller, set through CreateInstance. This form writes
		/// FULL_FILE_PATH_NAME (a lower-cased path used as the duplicate key), the original path,
		/// FILE_NAME, NEW_NAME and STATE into it.
		/// </summary>
		private DataTable mainTable;
		/// <summary>
		/// Exposed only through Keywords. SearchFiles reads the keyword text box, not this field.
		/// </summary>
		private string keywords;
		private System.Windows.Forms.ListView listView1;
		private IContainer components;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel tslblMessage;
		private ToolStrip toolStrip1;
		private ToolStripButton tsPaths;
		private ToolStripButton tsSelectAll;
		private ToolStripButton tsHelp;
		private ToolStripDropDownButton tsDropDownMatching;
		private ToolStripMenuItem tsFuzzyMatching;
		private ToolStripMenuItem tsRegexMatching;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton tsSelectNone;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem tsOpen;
		private ToolStripMenuItem tsLocate_Dir;
		private ToolStripMenuItem tsOpenWith_;
		private ToolStripStatusLabel tslblInfo;
		private ToolStrip toolStrip2;
		private ToolStripLabel label1;
		private ToolStripTextBox tstxtKeywords;
		private Panel panel2;
		/// <summary>
		/// Maps each file path to an icon index in listView1.SmallImageList.
		/// </summary>
		private IconImageProvider lvwImageProvider;
		/// <summary>
		/// Holds the most recently started search thread. The closing handler aborts it if it is
		/// still running.
		/// </summary>
		private Thread searchThread;
		private ToolStripButton tsAddToReplaceList;
		private ToolStripButton tsReplaceList;
		private ToolStripButton tsDeleteFromReplaceList;
		private ToolStripSeparator toolStripSeparator3;

		public string Keywords
		{
			get { return keywords; }
			set { keywords = value; }
		}

		private void InitDataTable()
		{
			dataTable = new DataTable();
			dataTable.Columns.Add(VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL, typeof(string));
			dataTable.Columns.Add(VariableCollection.FILE_NAME, typeof(string));
			dataTable.Columns.Add(VariableCollection.FOLDER_PATH, typeof(string));
		}

		/// <summary>
		/// The order matters: InitializeComponent creates listView1, InitListView then creates the
		/// SmallImageList, and IconImageProvider is built on that list. The KeyUp handler is
		/// attached here rather than in InitializeComponent.
		/// </summary>
		private FrmMain(DataTable dataTable)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.mainTable = dataTable;
			InitDataTable();
			InitListView();
			lvwImageProvider = new IconImageProvider(listView1.SmallImageList);

			tstxtKeywords.KeyUp += new KeyEventHandler(tstxtKeywords_KeyUp);
		}

		static FrmMain frmMain = null;

		/// <summary>
		/// Keeps a single window per process. A new one is built on first use or once the old one
		/// is disposed, which happens when a form shown modelessly is closed. mainTable is
		/// reassigned on every call, so later edits go to the table passed most recently.
		/// </summary>
		public static FrmMain CreateInstance(DataTable dataTable)
		{
			if (frmMain == null)
				frmMain = new FrmMain(dataTable);
			if (frmMain.IsDisposed)
				frmMain = new FrmMain(dataTable);
			frmMain.mainTable = dataTable;

			return frmMain;
		}

		private void tsClose_Clicked(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Sets up a virtual, details-view list with two columns. Items are not stored in the list
		/// but built from dataTable rows by the RetrieveVirtualItem handler.
		/// </summary>
		private void InitListView()
		{
			listView1.SmallImageList = new ImageList();
			listView1.SmallImageList.ImageSize = new Size(16, 16);
			listView1.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
			listView1.LargeImageList = new ImageList();

			listView1.FullRowSelect = true;
			listView1.HideSelection = false;
			listView1.View = View.Details;
			listView1.Columns.Clear();
			listView1.Columns.Add(new ColumnHeader() { Name = VariableCollection.FILE_NAME, Text = "File Name", Width = 500 });
			listView1.Columns.Add(new ColumnHeader() { Name = VariableCollection.FOLDER_PATH, Text = "Folder Path", Width = 500 });
			listView1.VirtualMode = true;
			listView1.ColumnClick += delegate(object sender, ColumnClickEventArgs e)
			{
				// The table is passed by ref, so the helper may replace dataTable with a new
				// instance. The virtual-item handler reads the field each time, so it picks up the
				// new order.
				Spirit.Utils.Common.DataListViewHelper.SortByColumn(listView1, e, ref this.dataTable);
			};

			// The event must always set e.Item. When dataTable is null or empty, a blank item with
			// one empty sub-item is supplied instead of indexing a row.
			listView1.RetrieveVirtualItem += delegate(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
			{
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					DataRow row = dataTable.Rows[e.ItemIndex];
					e.Item = RowToItem(row);
                }
                else
				{
					ListViewItem item = new ListViewItem();
					item.Text = "";
					item.SubItems.Add("");
					e.Item = item;
				}

            };
		}

		/// <summary>
		/// Builds the display item from the original full path, so names keep their case even when
		/// FILE_NAME was stored lower-cased. Tag keeps the DataRow so the menu and button handlers
		/// can get back to the data. For "C:\a\Report.txt" the item shows "Report.txt" and "C:\a".
		/// </summary>
		private ListViewItem RowToItem(DataRow row)
		{
			string fileName = row[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL].ToString();
			return new ListViewItem()
			{
				UseItemStyleForSubItems = false,
				ImageIndex = lvwImageProvider.GetIconImageIndex(fileName),
				Tag = row,
				Text = Path.GetFileName(fileName),
				SubItems = { Path.GetDirectoryName(fileName) },
			};
		}

		private void tsSearch_Clicked(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Only Enter starts a search. Results are cleared and VirtualListSize is set to 0 first,
		/// so the list does not ask for rows that no longer exist. Each press starts a new thread.
		/// </summary>
		private void tstxtKeywords_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				dataTable.Rows.Clear();
				listView1.VirtualListSize = dataTable.Rows.Count;
				listView1.Invalidate();
				tslblMessage.Text = "";

				searchThread = new Thread(new ThreadStart(SearchFiles));
				searchThread.Start();
			}
		}

		/// <summary>
		/// Runs on the worker thread. UI changes are posted with BeginInvoke, while result rows are
		/// added to dataTable directly. The finally block runs on every exit, including the
		/// empty-keyword return and exceptions, so the controls are always re-enabled and the count
		/// is shown.
		/// </summary>
		private void SearchFiles()
		{
			string keywordsTemp;

			try
			{
				// Disables the toolbar, the list and the keyword box while searching. Because this
				// is queued, it may run after the search has already started.
				BeginInvoke(new MethodInvoker(delegate
				{
				this.Cursor = Cursors.WaitCursor;
				toolStrip1.Enabled = false;
				listView1.Enabled = false;
				tstxtKeywords.Enabled = false;
				tslblMessage.Text = "Searching...";
				}));

				keywordsTemp = tstxtKeywords.Text;
				// Blank or all-space input ends the search with no rows, which shows "Count : 0.".
				if (keywordsTemp.Trim() == "")
					return;

				// The config is read on every search, so changes to the folder list or match mode
				// apply to the next search without reopening the window.
				ConfigInfo configInfo = Cfg.Get<ConfigInfo>(new ConfigInfo(), null);

				foreach (string s in configInfo.Paths)
				{
					string path = s;

					SearchOption so = SearchOption.TopDirectoryOnly;
					// A configured path ending in \A is searched recursively. For "D:\Docs \A",
					// removing the last two characters and trimming gives "D:\Docs" with
					// AllDirectories. Other paths search only their top folder. Paths that do not
					// exist are skipped.
					if (s.EndsWith("\\A"))
					{
						so = SearchOption.AllDirectories;
						path = s.Substring(0, s.Length - 2).Trim();
					}
					if (Directory.Exists(path))
					{
						string[] strFilePaths = Directory.GetFiles(path, "*", so);
						// A lone "*" lists every non-hidden file. Unlike the other branches, this
						// one keeps FILE_NAME in its original case.
						if (keywordsTemp == "*")
						{
							foreach (string filePath in strFilePaths)
							{
								FileInfo fi = new FileInfo(filePath);
								if ((fi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
								{
									string fileName = Path.GetFileName(filePath);

									DataRow row = dataTable.NewRow();
									row[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL] = filePath;
									row[VariableCollection.FILE_NAME] = fileName;
									row[VariableCollection.FOLDER_PATH] = Path.GetDirectoryName(filePath);
									dataTable.Rows.Add(row);
								}
							}
						}
						else if (configInfo.RegexMatch)
						{
							foreach (string filePath in strFilePaths)
							{
								FileInfo fi = new FileInfo(filePath);
								if ((fi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
								{
									string fileName = Path.GetFileName(filePath).ToLower();
									if (System.Text.RegularExpressions.Regex.IsMatch(fileName, keywordsTemp))
									{
										DataRow row = dataTable.NewRow();
										row[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL] = filePath;
										row[VariableCollection.FILE_NAME] = fileName;
										row[VariableCollection.FOLDER_PATH] = Path.GetDirectoryName(filePath);
										dataTable.Rows.Add(row);
									}
								}
							}
						}
						else
						{
							// Fuzzy mode splits the lower-cased input on spaces, and a file
							// matches only if every part appears in its lower-cased name. For
							// example, "rep doc" matches "Report.docx" but not "Report.txt".
							string[] fuzzyKeywords = keywordsTemp.ToLower().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
							foreach (string filePath in strFilePaths)
							{
								FileInfo fi = new FileInfo(filePath);
								if ((fi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
								{
									string fileName = Path.GetFileName(filePath).ToLower();
									bool missesKeyword = false;
									foreach (string fuzzyKeyword in fuzzyKeywords)
									{
										if (!fileName.Contains(fuzzyKeyword))
										{
											missesKeyword = true;
											break;
										}
									}
									if (!missesKeyword)
									{
										DataRow row = dataTable.NewRow();
										row[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL] = filePath;
										row[VariableCollection.FILE_NAME] = fileName;
										row[VariableCollection.FOLDER_PATH] = Path.GetDirectoryName(filePath);
										dataTable.Rows.Add(row);
									}
								}
							}
						}
					}
				}
				return;
			}
			catch (Exception ex)
			{
				// Any failure, such as an unreadable folder, stops the whole search. Rows found
				// before the failure stay in the list.
				MessageBox.Show(ex.Message, Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			finally
			{
				BeginInvoke(new MethodInvoker(delegate
				{
				this.Cursor = Cursors.Default;
				toolStrip1.Enabled = true;
				listView1.Enabled = true;
				tstxtKeywords.Enabled = true;

				// The list size is set only after the search, so rows added while searching stay
				// invisible until this point.
				listView1.VirtualListSize = this.dataTable.Rows.Count;
				listView1.Invalidate();

				tslblMessage.Text = "Count : " + dataTable.Rows.Count + ".";
				}));
			}
		}

		private void tsOK_Clicked(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void tsPaths_Clicked(object sender, System.EventArgs e)
		{
			FrmPaths f = new FrmPaths();
			f.ShowDialog();
		}

		/// <summary>
		/// Saves the choice to the config, where SearchFiles reads it on the next search, and
		/// updates the menu checks and the label beside the keyword box.
		/// </summary>
		private void tsFuzzyMatching_Clicked(object sender, EventArgs e)
		{
			tsFuzzyMatching.Checked = true;
			tsRegexMatching.Checked = false;

			ConfigInfo configInfo = Cfg.Get<ConfigInfo>(new ConfigInfo(), null);
			configInfo.RegexMatch = false;
			Cfg.Save(configInfo, null);

			label1.Text = "Fuzzy Matching";
		}

		private void tsRegexMatching_Clicked(object sender, EventArgs e)
		{
			tsFuzzyMatching.Checked = false;
			tsRegexMatching.Checked = true;

			ConfigInfo configInfo = Cfg.Get<ConfigInfo>(new ConfigInfo(), null);
			configInfo.RegexMatch = true;
			Cfg.Save(configInfo, null);

			label1.Text = "Regular Expression Matching";
		}

		/// <summary>
		/// Stops a running search when the window closes. The finally block of SearchFiles then
		/// tries to post UI updates to a form that is closing.
		/// </summary>
		private void FrmSearchingFiles_Closing(object sender, FormClosingEventArgs e)
		{
			if (searchThread != null)
				if (searchThread.IsAlive)
					searchThread.Abort();
		}

		/// <summary>
		/// The three menu commands need a selection, so they are disabled when nothing is selected.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			tsOpen.Enabled = listView1.SelectedIndices.Count != 0;
			tsLocate_Dir.Enabled = listView1.SelectedIndices.Count != 0;
			tsOpenWith_.Enabled = listView1.SelectedIndices.Count != 0;
		}


		/// <summary>
		/// Only the first selected item is opened. In virtual mode, Items[index] is built by
		/// RetrieveVirtualItem, whose Tag holds the DataRow.
		/// </summary>
		private void tsOpen_Clicked(object sender, EventArgs e)
		{
			if (listView1.SelectedIndices.Count == 0)
				return;

			DataRow row = (DataRow)listView1.Items[listView1.SelectedIndices[0]].Tag;
			Common.ShellOpen(row[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL].ToString());
		}

		private void tsLocate_Dir_Clicked(object sender, EventArgs e)
		{
			if (listView1.SelectedIndices.Count == 0)
				return;

			DataRow row = (DataRow)listView1.Items[listView1.SelectedIndices[0]].Tag;
			// Explorer's /select switch opens the containing folder with the file highlighted. The
			// path is quoted so that spaces survive, giving for example /select,"C:\a b\c.txt".
			System.Diagnostics.Process.Start("explorer.exe", @"/select,"
				+ @"""" + row[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL].ToString() + @"""");
		}

		/// <summary>
		/// Despite its menu text, this removes the selected rows from the search results; it does
		/// not touch mainTable. Rows are collected first because removing rows shifts the indices
		/// still being read. The list is then resized to match.
		/// </summary>
		private void tsOpenWith_Clicked(object sender, EventArgs e)
		{
			if (listView1.SelectedIndices.Count == 0)
				return;

			List<DataRow> lDataRow = new List<DataRow>();

			foreach (int i in listView1.SelectedIndices)
			{
				DataRow row = (DataRow)listView1.Items[i].Tag;
				lDataRow.Add(row);
			}
			foreach (DataRow row in lDataRow)
				dataTable.Rows.Remove(row);

			listView1.VirtualListSize = dataTable.Rows.Count;
			listView1.Invalidate();

			tslblMessage.Text = dataTable.Rows.Count.ToString() + ".";
		}

		private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				// GetItemAt returns null when the click is on empty space below the rows, so
				// nothing is opened.
				ListViewItem item = listView1.GetItemAt(e.X, e.Y);
				if (item == null)
					return;
				DataRow row = item.Tag as DataRow;
				Common.ShellOpen(row[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL].ToString());
            }
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void tsHelp_Clicked(object sender, EventArgs e)
		{
			// Opens a regular-expression syntax page through the shell. Any failure is ignored.
			try
			{
				Common.ShellOpen("https://www.runoob.com/regexp/regexp-syntax.html");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Appends selected results to mainTable while skipping duplicates. Existing keys come from
		/// mainTable's lower-cased FULL_FILE_PATH_NAME, and each added path joins that list, so
		/// choosing the same path twice adds it once. Blank paths and hidden files are skipped.
		/// ListChanged fires once, after the loop.
		/// </summary>
		private void tsAddToReplaceList_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (dataTable.Rows.Count == 0)
				{
					MessageBox.Show("MainTable is empty.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (listView1.SelectedIndices.Count == 0)
				{
					MessageBox.Show("Not selected.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				List<string> lFullPathName = new List<string>();

				foreach (DataRow r in mainTable.Rows)
				{
					string fullFilePathName = r[VariableCollection.FULL_FILE_PATH_NAME].ToString();
					lFullPathName.Add(fullFilePathName);
				}

				foreach (int i in listView1.SelectedIndices)
				{
					string fullFilePathName = ((DataRow)listView1.Items[i].Tag)[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL].ToString();
					if (fullFilePathName.Trim() == "")
						continue;

					if (lFullPathName.Contains(fullFilePathName.ToLower()))
						continue;

					FileInfo fi = new FileInfo(fullFilePathName);
					if ((fi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
					{
						string fileName = Path.GetFileName(fullFilePathName);

						DataRow row2 = mainTable.NewRow();
						row2[VariableCollection.FULL_FILE_PATH_NAME] = fullFilePathName.ToLower();
						row2[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL] = fullFilePathName;
						row2[VariableCollection.FILE_NAME] = fileName;
						row2[VariableCollection.NEW_NAME] = Common.Trim(fileName);
						row2[VariableCollection.STATE] = "";

						lFullPathName.Add(fullFilePathName.ToLower());
						mainTable.Rows.Add(row2);
					}
				}

				ListChanged?.Invoke();

				MessageBox.Show("Finished.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Empties mainTable and refills it from the selection, using the same duplicate, blank and
		/// hidden rules as adding. ListChanged fires once per added row. If every selected file is
		/// skipped, the table ends up empty and no event is raised.
		/// </summary>
		private void tsReplaceIt_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (dataTable.Rows.Count == 0)
				{
					MessageBox.Show("ListTable is empty.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (listView1.SelectedIndices.Count == 0)
				{
					MessageBox.Show("Not selected.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				List<string> lFullPathName = new List<string>();
				mainTable.Rows.Clear();

				foreach (int i in listView1.SelectedIndices)
				{
					string fullFilePathName = ((DataRow)listView1.Items[i].Tag)[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL].ToString();
					if (fullFilePathName.Trim() == "")
						continue;

					if (lFullPathName.Contains(fullFilePathName.ToLower()))
						continue;

					FileInfo fi = new FileInfo(fullFilePathName);
					if ((fi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
					{
						string fileName = Path.GetFileName(fullFilePathName);

						DataRow row2 = mainTable.NewRow();
						row2[VariableCollection.FULL_FILE_PATH_NAME] = fullFilePathName.ToLower();
						row2[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL] = fullFilePathName;
						row2[VariableCollection.FILE_NAME] = fileName;
						row2[VariableCollection.NEW_NAME] = Common.Trim(fileName);
						row2[VariableCollection.STATE] = "";

						lFullPathName.Add(fullFilePathName.ToLower());
						mainTable.Rows.Add(row2);

						ListChanged?.Invoke();
					}
				}

				MessageBox.Show("Finished.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// For each selected result, removes the first mainTable row whose lower-cased key equals
		/// the lower-cased, trimmed path.
		/// </summary>
		private void tsDeleteIt_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (dataTable.Rows.Count == 0)
				{
					MessageBox.Show("ListTable is empty.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (mainTable.Rows.Count == 0)
				{
					MessageBox.Show("MainTable is empty.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (listView1.SelectedIndices.Count == 0)
				{
					MessageBox.Show("Not selected.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				foreach (int i in listView1.SelectedIndices)
				{
					string fullFilePathName = ((DataRow)listView1.Items[i].Tag)[VariableCollection.FULL_FILE_PATH_NAME_ORIGINAL].ToString().ToLower().Trim();

					foreach (DataRow row in mainTable.Rows)
					{
						string s = row[VariableCollection.FULL_FILE_PATH_NAME].ToString();
						if (fullFilePathName == s)
						{
							mainTable.Rows.Remove(row);
							// Leaving the loop right after Remove also stops the foreach from
							// continuing over a DataRowCollection that has just changed, which
							// would throw.
							break;
						}
					}
				}

				ListChanged?.Invoke();

				MessageBox.Show("Finished.", Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Variables.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void tsSelectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// In virtual mode, Items.Count equals VirtualListSize, so the loop covers every result
			// row.
			for (int i = 0; i < listView1.Items.Count; i++)
				listView1.Items[i].Selected = true;
		}

		private void tsSelectNoneToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < listView1.Items.Count; i++)
				listView1.Items[i].Selected = false;
		}

		private void listView1_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A selects all rows, the same as the Select All button.
			if (e.KeyCode == Keys.A && e.Control)
			{
				for (int i = 0; i < listView1.Items.Count; i++)
					listView1.Items[i].Selected = true;
			}
		}

		/// <summary>
		/// Puts the focus on the keyword box, and sets the menu checks and the label from the saved
		/// match mode so they agree with what SearchFiles will use.
		/// </summary>
		private void FrmSearchingFiles_Load(object sender, EventArgs e)
		{
			tslblMessage.Text = "";
			ActiveControl = tstxtKeywords.Control;

			ConfigInfo configInfo = Cfg.Get<ConfigInfo>(new ConfigInfo(), null);
			if (configInfo.RegexMatch == false)
			{
				tsFuzzyMatching.Checked = true;
				tsRegexMatching.Checked = false;
				label1.Text = "Fuzzy Matching";
			}
			else
			{
				tsFuzzyMatching.Checked = false;
				tsRegexMatching.Checked = true;
				label1.Text = "Regular Expression Matching";
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbars, status bar, context menu and list, and wires their click, key, load
		/// and closing handlers. The keyword box's KeyUp handler is wired in the constructor
		/// instead.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tslblMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.tslblInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsPaths = new System.Windows.Forms.ToolStripButton();
			this.tsDropDownMatching = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsFuzzyMatching = new System.Windows.Forms.ToolStripMenuItem();
			this.tsRegexMatching = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsSelectAll = new System.Windows.Forms.ToolStripButton();
			this.tsSelectNone = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsAddToReplaceList = new System.Windows.Forms.ToolStripButton();
			this.tsReplaceList = new System.Windows.Forms.ToolStripButton();
			this.tsDeleteFromReplaceList = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsHelp = new System.Windows.Forms.ToolStripButton();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.tsLocate_Dir = new System.Windows.Forms.ToolStripMenuItem();
			this.tsOpenWith_ = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.label1 = new System.Windows.Forms.ToolStripLabel();
			this.tstxtKeywords = new System.Windows.Forms.ToolStripTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.listView1 = new System.Windows.Forms.ListView();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblMessage,
            this.tslblInfo});
			this.statusStrip1.Location = new System.Drawing.Point(0, 439);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(901, 22);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tslblMessage
			// 
			this.tslblMessage.Name = "tslblMessage";
			this.tslblMessage.Size = new System.Drawing.Size(131, 17);
			this.tslblMessage.Text = "toolStripStatusLabel1";
			// 
			// tslblInfo
			// 
			this.tslblInfo.Name = "tslblInfo";
			this.tslblInfo.Size = new System.Drawing.Size(755, 17);
			this.tslblInfo.Spring = true;
			this.tslblInfo.Text = "toolStripStatusLabel1";
			this.tslblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPaths,
            this.tsDropDownMatching,
            this.toolStripSeparator1,
            this.tsSelectAll,
            this.tsSelectNone,
            this.toolStripSeparator2,
            this.tsAddToReplaceList,
            this.tsReplaceList,
            this.tsDeleteFromReplaceList,
            this.toolStripSeparator3,
            this.tsHelp});
			this.toolStrip1.Location = new System.Drawing.Point(0, 2);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(901, 25);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsPaths
			// 
			this.tsPaths.Image = ((System.Drawing.Image)(resources.GetObject("tsPaths.Image")));
			this.tsPaths.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsPaths.Name = "tsPaths";
			this.tsPaths.Size = new System.Drawing.Size(76, 22);
			this.tsPaths.Text = "Paths";
			this.tsPaths.Click += new System.EventHandler(this.tsPaths_Clicked);
			// 
			// tsDropDownMatching
			// 
			this.tsDropDownMatching.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFuzzyMatching,
            this.tsRegexMatching});
			this.tsDropDownMatching.Image = ((System.Drawing.Image)(resources.GetObject("tsDropDownMatching.Image")));
			this.tsDropDownMatching.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDropDownMatching.Name = "tsDropDownMatching";
			this.tsDropDownMatching.Size = new System.Drawing.Size(85, 22);
			this.tsDropDownMatching.Text = "Matching";
			// 
			// tsFuzzyMatching
			// 
			this.tsFuzzyMatching.Name = "tsFuzzyMatching";
			this.tsFuzzyMatching.Size = new System.Drawing.Size(160, 22);
			this.tsFuzzyMatching.Text = "Fuzzy Matching";
			this.tsFuzzyMatching.Click += new System.EventHandler(this.tsFuzzyMatching_Clicked);
			// 
			// tsRegexMatching
			// 
			this.tsRegexMatching.Name = "tsRegexMatching";
			this.tsRegexMatching.Size = new System.Drawing.Size(160, 22);
			this.tsRegexMatching.Text = "Regex Matching";
			this.tsRegexMatching.Click += new System.EventHandler(this.tsRegexMatching_Clicked);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsSelectAll
			// 
			this.tsSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tsSelectAll.Image")));
			this.tsSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsSelectAll.Name = "tsSelectAll";
			this.tsSelectAll.Size = new System.Drawing.Size(52, 22);
			this.tsSelectAll.Text = "Select All";
			this.tsSelectAll.Click += new System.EventHandler(this.tsSelectAllToolStripMenuItem_Click);
			// 
			// tsSelectNone
			// 
			this.tsSelectNone.Image = ((System.Drawing.Image)(resources.GetObject("tsSelectNone.Image")));
			this.tsSelectNone.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsSelectNone.Name = "tsSelectNone";
			this.tsSelectNone.Size = new System.Drawing.Size(64, 22);
			this.tsSelectNone.Text = "Select None";
			this.tsSelectNone.Click += new System.EventHandler(this.tsSelectNoneToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsAddToReplaceList
			// 
			this.tsAddToReplaceList.Image = ((System.Drawing.Image)(resources.GetObject("tsAddToReplaceList.Image")));
			this.tsAddToReplaceList.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsAddToReplaceList.Name = "tsAddToReplaceList";
			this.tsAddToReplaceList.Size = new System.Drawing.Size(88, 22);
			this.tsAddToReplaceList.Text = "Add";
			this.tsAddToReplaceList.ToolTipText = "Add to List";
			this.tsAddToReplaceList.Click += new System.EventHandler(this.tsAddToReplaceList_Clicked);
			// 
			// tsReplaceList
			// 
			this.tsReplaceList.Image = ((System.Drawing.Image)(resources.GetObject("tsReplaceList.Image")));
			this.tsReplaceList.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsReplaceList.Name = "tsReplaceList";
			this.tsReplaceList.Size = new System.Drawing.Size(88, 22);
			this.tsReplaceList.Text = "Replace";
			this.tsReplaceList.ToolTipText = "Replace List";
			this.tsReplaceList.Click += new System.EventHandler(this.tsReplaceIt_Clicked);
			// 
			// tsDeleteFromReplaceList
			// 
			this.tsDeleteFromReplaceList.Image = ((System.Drawing.Image)(resources.GetObject("tsDeleteFromReplaceList.Image")));
			this.tsDeleteFromReplaceList.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDeleteFromReplaceList.Name = "tsDeleteFromReplaceList";
			this.tsDeleteFromReplaceList.Size = new System.Drawing.Size(88, 22);
			this.tsDeleteFromReplaceList.Text = "Remove";
			this.tsDeleteFromReplaceList.ToolTipText = "Remove from List";
			this.tsDeleteFromReplaceList.Click += new System.EventHandler(this.tsDeleteIt_Clicked);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tsHelp
			// 
			this.tsHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsHelp.Image")));
			this.tsHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHelp.Name = "tsHelp";
			this.tsHelp.Size = new System.Drawing.Size(76, 22);
			this.tsHelp.Text = "Help";
			this.tsHelp.Click += new System.EventHandler(this.tsHelp_Clicked);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOpen,
            this.tsLocate_Dir,
            this.tsOpenWith_});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(173, 70);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// tsOpen
			// 
			this.tsOpen.Name = "tsOpen";
			this.tsOpen.Size = new System.Drawing.Size(172, 22);
			this.tsOpen.Text = "Open";
			this.tsOpen.Click += new System.EventHandler(this.tsOpen_Clicked);
			// 
			// tsLocate_Dir
			// 
			this.tsLocate_Dir.Name = "tsLocate_Dir";
			this.tsLocate_Dir.Size = new System.Drawing.Size(172, 22);
			this.tsLocate_Dir.Text = "Locate Dir";
			this.tsLocate_Dir.Click += new System.EventHandler(this.tsLocate_Dir_Clicked);
			// 
			// tsOpenWith_
			// 
			this.tsOpenWith_.Name = "tsOpenWith_";
			this.tsOpenWith_.Size = new System.Drawing.Size(172, 22);
			this.tsOpenWith_.Text = "Open This List";
			this.tsOpenWith_.Click += new System.EventHandler(this.tsOpenWith_Clicked);
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label1,
            this.tstxtKeywords});
			this.toolStrip2.Location = new System.Drawing.Point(0, 27);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(901, 25);
			this.toolStrip2.TabIndex = 9;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// label1
			// 
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 22);
			this.label1.Text = "Fuzzy Matching";
			// 
			// tstxtKeywords
			// 
			this.tstxtKeywords.AutoSize = false;
			this.tstxtKeywords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tstxtKeywords.Font = new System.Drawing.Font("新宋体", 9F);
			this.tstxtKeywords.Name = "tstxtKeywords";
			this.tstxtKeywords.Size = new System.Drawing.Size(400, 25);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.listView1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 52);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
			this.panel2.Size = new System.Drawing.Size(901, 387);
			this.panel2.TabIndex = 10;
			// 
			// listView1
			// 
			this.listView1.ContextMenuStrip = this.contextMenuStrip1;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(5, 2);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(891, 380);
			this.listView1.TabIndex = 8;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
			// 
			// FrmSearchingFiles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(901, 461);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FrmSearchingFiles";
			this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "File Searching";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSearchingFiles_Closing);
			this.Load += new System.EventHandler(this.FrmSearchingFiles_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
