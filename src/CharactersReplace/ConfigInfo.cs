namespace Spirit.Funcs.CharactersReplace
{
	public class ConfigInfo
	{
		public string Find { get; set; }

		public string Replace { get; set; }

		public bool Regex { get; set; }

		public bool Case { get; set; }

		public ConfigInfo()
		{
			Find = "";
			Case = false;
		}
	}
}
