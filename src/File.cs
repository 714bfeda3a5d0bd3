/*
 * Holds a file's name, extension and data as plain strings behind pass-through properties. Form1
 * fills name and extension from the two halves of dotted text-box input, and compares both to
 * catch duplicates.
 */
namespace CS471Proj2
{
    class File
    {
        private string sName;
        private string sExtension;
        private string sData;

        public string name
        {
            get
            {
                return sName;
            }
            set
            {
                sName = value;
            }
        }

        public string extension
        {
            get
            {
                return sExtension;
            }
            set
            {
                sExtension = value;
            }
        }

        /// <summary>
        /// Form1 puts a block letter first here, and removal reads only that first character to
        /// pick which block's tree to search.
        /// </summary>
        public string data
        {
            get
            {
                return sData;
            }
            set
            {
                sData = value;
            }
        }
        /// <summary>
        /// All three strings stay null until set.
        /// </summary>
        public File()
        {


        }
    }
}
