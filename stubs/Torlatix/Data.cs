// A small replacement of the maker's library TORLATIX.Data: the program's data folder.
namespace TORLATIX.Data
{
    using System;
    using System.IO;

    public static class V9DataStructure
    {
        private static string s_rootFolder;

        /// <summary>
        /// Root of the program's data (logs etc.); defaults to LocalApplicationData/V9.
        /// </summary>
        public static string RootFolder
        {
            get
            {
                return s_rootFolder ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "V9");
            }
            set { s_rootFolder = value; }
        }
    }
}
