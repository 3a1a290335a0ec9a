/*
 * Turns a function name into the object that handles it. Create hashes the name with
 * ComputeNameHash and switches on that 32-bit value to construct one built-in Lord subclass.
 * Several cases share one constructor, so more than one name can select the same handler. If no
 * case matches, the name is handed to Plugins.Lord, and the result is either that plugin or null.
 * The class holds no state, so calls can come in any order.
 */
using Spirit.Model;

namespace Spirit.Funcs
{
	public class FuncsFactory
	{
		/// <summary>
		/// Returns a new instance on every call. renameType is used only by the NamesExporting
		/// branch; every other branch ignores it.
		/// </summary>
		public static FuncsLord Create(string name, RenameType renameType)
		{
			// The case is chosen by the hash value alone and the name string is never compared
			// again, so any name with the same hash takes the same branch.
			switch (ComputeNameHash(name))
			{
				case 3230015725u:
					return new PluginsCustomize.Lord();
				case 181998111u:
					return new DoubleClickSetting.Lord();
				case 833658264u:
					return new ShortCutCreating.Lord();
				case 1413728823u:
				// Stacked case labels send two distinct hashes to one handler type.
				case 3655372889u:
					return new NamesRepeatedSetting.Lord();
				case 709232100u:
					return new BackgroundSetting.Lord();
				case 2625708956u:
				case 1366769063u:
					return new DragDropFilesSetting.Lord();
				case 646099875u:
				case 1641085676u:
					return new DragDropFoldersSetting.Lord();
				case 2552119818u:
				case 255398868u:
					return new ToolButtonsSetting.Files.Lord();
				case 4131674623u:
				case 3252257749u:
					return new ToolButtonsSetting.Folders.Lord();
				case 157001606u:
					return new Open.Lord();
				case 3073366493u:
					return new OpenPath.Lord();
				case 4191515306u:
					return new CopyToClipboard.Lord();
				case 884054800u:
				case 1810633407u:
					return new RenameByFileName.Lord();
				case 2486695866u:
				case 2907733911u:
					return new RenameByFolderName.Lord();
				case 4176963951u:
				case 513451387u:
					return new CharactersRearrange.Lord();
				case 384001497u:
				case 204729639u:
					return new SeparatorRenaming.Lord();
				case 2677808537u:
				case 3134965331u:
					return new CharactersMidReplace.Lord();
				case 3010816916u:
				case 4291115034u:
					return new CharactersQuickExchange.Lord();
				case 725854464u:
				case 1997789507u:
					return new CharactersDeletePlus.Lord();
				case 2024218226u:
					return new CharactersInvalid.Lord();
				case 666921261u:
					return new CharactersBatchReplace.Lord();
				case 3844765521u:
					return new FirstLetterChanging.Lord();
				case 1934150952u:
					return new CharactersQuickKeep.Lord();
				case 1374003657u:
					return new IntervalInsertion.Lord();
				case 2360673726u:
					return new Chinese2PinYin.Lord();
				case 1701304092u:
					return new Number2Chinese.Lord();
				case 4248148731u:
					return new CharactersQuickDelete.Lord();
				case 990848506u:
					return new DateTimeSetting.Lord();
				case 828246723u:
					return new FolderSplitting.Lord();
				case 1995356862u:
					return new CreatingFoldersByFileNames.Lord();
				case 3973734633u:
					return new AppExiting.Lord();
				case 2395691885u:
					return new ListImporting.Lord();
				case 1506651244u:
					return new ListExporting.Lord();
				case 2459064871u:
					return new AddSelectedFiles.Lord();
				case 4198755786u:
					return new AddTopFiles.Lord();
				case 1952006165u:
					return new AddAllFiles.Lord();
				case 4020584594u:
					return new FilesSearching.Lord();
				case 4185536239u:
					return new AddSelectedFolders.Lord();
				case 3272119077u:
					return new AddTopFolders.Lord();
				case 3976886495u:
					return new AddAllFolders.Lord();
				case 713336235u:
					return new Execute.Lord();
				case 792483363u:
					return new FilesFilter.Lord();
				case 851336567u:
					return new Translates.Baidu.Lord();
				case 39528127u:
					return new NamesImporting.Lord();
				case 3754110398u:
					// This is the only constructor in the switch that receives an argument.
					return new NamesExporting.Lord(renameType);
				case 1782029519u:
					return new RenameByExcelFile.Lord();
				case 1493627075u:
				case 347453528u:
					return new RenameByTxtFile.Lord();
				case 35922811u:
					return new BatchCreating.Lord();
				case 745167097u:
					return new CharactersInsert.Lord();
				case 557096332u:
					return new CharactersDelete.Lord();
				case 23940829u:
					return new CharactersReplace.Lord();
				case 2904999080u:
					return new DuplicateNameCheck.Lord();
				case 1173991213u:
					return new UppercaseLowercase.Lord();
				case 4230906735u:
					return new SortByRandom.Lord();
				case 3968226259u:
					return new SortByNumber.Lord();
				case 4023958551u:
					return new Number.Lord();
				case 3523535694u:
					return new Extention.Lord();
				case 3627826861u:
					return new SaveAsBAT.Lord();
				// Three separate hashes all lead to ResetNames.
				case 3857378616u:
				case 1698237075u:
				case 3367453527u:
					return new ResetNames.Lord();
				case 3335650004u:
					return new ChatGroups.Lord();
				case 1589657865u:
					return new ListClearing.Lord();
				case 2741996342u:
					return new PrefixSuffix.Lord();
				case 213885610u:
					return new RandomNames.Lord();
				case 77906512u:
					return new CrazyRandom.Lord();
				case 857638801u:
					return new CharactersReverse.Lord();
				case 1694092876u:
					return new Backup.Lord();
				case 4081311950u:
					return new SimplifiedTraditional.Lord();
				case 1866798560u:
				case 3492968008u:
					return new ManualRenaming.Lord();
				case 3615669549u:
				case 2638970304u:
					return new DeleteFromNamesList.Lord();
				case 560108890u:
				case 3729315439u:
					return new DeleteFromComputer.Lord();
				case 1534531398u:
					return new SwitchSoftware.Lord();
				case 2672255281u:
				case 4189425212u:
				case 2202361251u:
					return new Separator.Lord();
				case 752546232u:
					return new OfficialWebsite.Lord();
				case 3222645961u:
					return new ContactUs.Lord();
				case 4057125921u:
					return new DragNamesByOrder.Lord();
				case 1220341359u:
					return new StartupSetting.Lord();
				case 1494869328u:
					return new Sponsor.Lord();
			}
			// exists starts as true, and the plugin constructor can set it through ref to report
			// that no plugin with this name was found.
			bool exists = true;
			// Also reached for a null name. Null hashes to 0, and no case label is 0.
			Plugins.Lord plugin = new Plugins.Lord(name, ref exists);
			// A missing plugin makes Create return null instead of the half-built plugin object,
			// so callers must check for null.
			if (!exists)
			{
				return null;
			}
			return plugin;
		}

		/// <summary>
		/// Computes a 32-bit FNV-1a hash over the UTF-16 code units of the name. An empty string
		/// gives the offset basis 2166136261, and null gives 0.
		/// </summary>
		private static uint ComputeNameHash(string name)
		{
			uint hash = 0u;
			if (name != null)
			{
				// This is the FNV offset basis; 16777619 below is the 32-bit FNV prime.
				hash = 2166136261u;
				for (int i = 0; i < name.Length; i++)
				{
					// XOR comes before the multiply, which is the FNV-1a order. The uint product
					// wraps modulo 2^32. For example, "a" (97) gives 0x811C9DC5 ^ 0x61 =
					// 0x811C9DA4, and multiplying by 0x01000193 gives 0xE40C292C.
					hash = (name[i] ^ hash) * 16777619u;
				}
			}
			// The result depends only on the characters and their order, so the same name always
			// hashes to the same case.
			return hash;
		}
	}
}
