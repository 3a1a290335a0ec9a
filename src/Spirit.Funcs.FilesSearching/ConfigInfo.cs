using System;
using System.Collections.Generic;
using cP4n5LnD08lSVCJft6;
using BeqgvstiK35bp7BSpJ;

namespace Spirit.Funcs.FilesSearching
{
	[Serializable]
	public class ConfigInfo
	{
		private List<string> _paths;
		private bool _regexMatch;
		private bool _autoSearch;

		public List<string> Paths
		{
			get
			{
				return _paths;
			}
			set
			{
				_paths = value;
			}
		}
		public bool RegexMatch
		{
			get
			{
				return _regexMatch;
			}
			set
			{
				_regexMatch = value;
			}
		}

		public bool AutoSearch
		{
			get
			{
				return _autoSearch;
			}
			set
			{
				_autoSearch = value;
			}
		}

		public ConfigInfo()
		{
            wjLwxB3UNpqdCWnAUn.xiCY6VwzN0RER();
            Paths = new List<string>();
            RegexMatch = false;
            AutoSearch = false;
        }

	}
}
