namespace Spirit.Funcs.FilesSearching
{
	/// <summary>
	/// 文件搜索窗口用到的列名（主列表的列与搜索结果的列）
	/// </summary>
	public static class VariableCollection
	{
		/// <summary>
		/// The full-path column is actually named "KeyId"; look columns up through these constants,
		/// never by their literal names.
		/// </summary>
		public const string FULL_FILE_PATH_NAME = "KeyId";
		public const string FULL_FILE_PATH_NAME_ORIGINAL = "ColumnPathFile";
		public const string FILE_NAME = "ColumnFileName";
		public const string NEW_NAME = "ColumnFileNameTrim";
		public const string STATE = "ColumnState";
		public const string FOLDER_PATH = "FolderPath";
	}

	/// <summary>
	/// 文件搜索窗口的常量
	/// </summary>
	public static class Variables
	{
		public const string APP_NAME = "文件搜索";
	}
}
