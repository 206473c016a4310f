/*
 * Reads each file in the current working directory whose path contains ".lang" and turns it into a
 * project named after the text before the first dot of its file name. A line containing "<" starts
 * a new key, and a line containing ":" adds a language-to-text entry to the current key. Results
 * are appended to Data.Projects, so calling Load twice stores each project twice.
 */
using System;
using System.IO;

namespace Localization
{
    public static class IO
    {
        const string EXTENSION = "lang";

        public static void Load()
        {
            Console.WriteLine("Localization.IO.Load called");
            string[] files = Directory.GetFiles(Directory.GetCurrentDirectory());
            foreach (string file in files)
            {
                if (file.Contains("." + EXTENSION))
                {
                    // Splits on backslash as well as the platform separator, so "C:\x\app.de.lang"
                    // gives the file name "app.de.lang" and the project name "app".
                    var pathParts = file.Split('\\', Path.DirectorySeparatorChar);
                    string[] nameParts = pathParts[pathParts.Length - 1].Split('.');
                    string name = nameParts[0];
                    Data.Project proj = new Data.Project(name);
                    Data.Project.Key cur_key = null;
                    // The reader is closed after the loop, also when a line does not parse.
                    using (StreamReader sr = new StreamReader(file))
                    while (!sr.EndOfStream)
                    {
                        var line = sr.ReadLine();
                        if (line.Contains("<"))
                        {
                            // Removes every angle bracket, so "<title>" gives the key "title"; a
                            // line holding both "<" and ":" counts as a key.
                            string key = line.Replace("<", "").Replace(">", "");
                            if (cur_key != null)
                            {
                                // A key is stored only when the next one starts, so the last key
                                // is added after the loop.
                                proj.Keys.Add(cur_key);
                            }
                            cur_key = new Data.Project.Key(key);
                        }
                        else if (line.Contains(":"))
                        {
                            // A limit of 2 keeps later colons in the text: "en:a:b" gives the
                            // language "en" and the text "a:b".
                            var parts = line.Split(new[] { ':' }, 2);
                            var lang = parts[0];
                            var text = parts[1];
                            cur_key.data.Add(lang, text);
                        }
                    }
                    proj.Keys.Add(cur_key);
                    Data.Projects.Add(proj);
                }
            }
        }
    }
}
