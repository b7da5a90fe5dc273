/*
 * Lazily creates one shared instance, under a lock so concurrent first callers get the same
 * object, whose TheTitleBlockFiller property holds the filler the plugin's handlers and command
 * share.
 */
namespace AldaVio.TitleBlockManager.Plugin
{
    public sealed class GlobalVars
    {
        public TitleBlockFiller TheTitleBlockFiller { get; set; }

        private GlobalVars() { }
        public static GlobalVars Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new GlobalVars();
                    }
                    return instance;
                }
            }
        }
        static GlobalVars instance = null;
        static readonly object padlock = new object();
    }
}
