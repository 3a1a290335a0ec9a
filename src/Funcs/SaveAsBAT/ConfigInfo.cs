using System.Runtime.CompilerServices;

namespace Spirit.Funcs.SaveAsBAT
{
    public class ConfigInfo
    {
        private bool withFullPath;

        public bool WithFullPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return withFullPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                withFullPath = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConfigInfo()
        {
            WithFullPath = true;
        }
    }
}
