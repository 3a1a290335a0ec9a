/*
 * Holds file-search settings: a list of paths plus flags for regex matching and automatic
 * searching. The Serializable attribute lets instances be serialized.
 */
using System;
using System.Collections.Generic;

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
            // The constructor leaves Paths empty rather than null, with both flags off.
            Paths = new List<string>();
            RegexMatch = false;
            AutoSearch = false;
        }

	}
}
