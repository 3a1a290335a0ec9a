/*
 * Holds the settings for deleting characters from each name: which end to count from, plus a skip
 * count and a delete count for each end. All four numbers start as null, so a new instance has no
 * position until the dialog or deserialized settings fill them in.
 */
namespace Spirit.Funcs.CharactersDelete
{
    public class ConfigInfo
    {
        private bool isFront;

        /// <summary>
        /// Only the pair that matches IsFront is read when names are processed; the other pair is
        /// still saved, so switching sides keeps its last values.
        /// </summary>
        private int? indexFront;

        private int? indexBack;

        private int? countFront;

        private int? countBack;

        /// <summary>
        /// 是否从前面
        /// </summary>
        public bool IsFront { get => isFront; set => isFront = value; }

        /// <summary>
        /// 起始索引值
        /// </summary>
        public int? IndexFront { get => indexFront; set => indexFront = value; }

        /// <summary>
        /// 起始索引值
        /// </summary>
        public int? IndexBack { get => indexBack; set => indexBack = value; }

        /// <summary>
        /// 长度
        /// </summary>
        public int? CountFront { get => countFront; set => countFront = value; }

        /// <summary>
        /// 长度
        /// </summary>
        public int? CountBack { get => countBack; set => countBack = value; }

        /// <summary>
        /// 构造
        /// </summary>
        public ConfigInfo()
        {
            //默认从前现删除
            IsFront = true;
            //起始索引
            IndexFront = null;
            //起始索引
            IndexBack = null;
            //数量
            CountFront = null;
            //数量
            CountBack = null;
        }
    }
}
