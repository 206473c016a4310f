/*
 * Holds everything loaded from the language files in memory: each project owns an ordered list of
 * keys, and each key maps a language code to its text.
 */
using System.Collections.Generic;

namespace Localization
{
    public static class Data
    { 
        public class Project
        {
            public string name;

            public Project(string name)
            {
                this.name = name;
            }

            public class Key
            {
                public string name;

                public Key(string name)
                {
                    this.name = name;
                }

                /// <summary>
                /// Language code to text; the Dictionary.Add in IO.Load throws on a duplicate code
                /// within one key.
                /// </summary>
                public Dictionary<string, string> data = new Dictionary<string, string>();
            }

            public List<Key> Keys = new List<Key>();
        }

        public static List<Project> Projects = new List<Project>();
    }
}
