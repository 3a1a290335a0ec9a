/*
 * Holds the options for inserting text into names: whether the position counts from the front or
 * the back, the index for each side, and the text to insert. The constructor defaults to front
 * insertion with empty text and both indexes null.
 */
namespace Spirit.Funcs.CharactersInsert
{
    public class ConfigInfo
    {
        public ConfigInfo()
        {
            InsertFromFront = true;
            ContentBack = "";
            ContentFront = "";
            IndexFront = null;
            IndexBack = null;
        }

        public bool InsertFromFront { get; set; }
        public int? IndexFront { get; set; }
        public int? IndexBack { get; set; }
        public string ContentFront { get; set; }
        public string ContentBack { get; set; }
    }
}
