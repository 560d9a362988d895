using System;
using System.Collections.Generic;
using System.IO;

namespace DT50_Windows_Controller
{
    /// <summary>
    /// The saved serial messages, one a line in a plain file in the user's application data
    /// folder, so they last across runs.
    /// </summary>
    class StringStore
    {
        private List<string> strings = new List<string>();
        private string file;

        /// <summary>
        /// Loads the saved messages from the user's application data folder
        /// </summary>
        /// <returns>The store with every message saved so far</returns>
        public static StringStore getStringStore()
        {
            StringStore store = new StringStore();
            store.file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DT50_Windows_Controller", "SavedMessages.txt");
            if (File.Exists(store.file))
            {
                store.strings.AddRange(File.ReadAllLines(store.file));
            }
            return store;
        }

        public void addString(string toAdd)
        {
            strings.Add(toAdd);
            save();
        }

        public void deleteString(string toDelete)
        {
            strings.Remove(toDelete);
            save();
        }

        /// <summary>
        /// A copy of the saved messages in the order they were saved
        /// </summary>
        public List<string> getStrings()
        {
            return new List<string>(strings);
        }

        private void save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, strings);
        }
    }
}
