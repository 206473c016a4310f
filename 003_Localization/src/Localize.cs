/*
 * Looks up translated texts from the projects that IO.Load reads, which the static constructor
 * triggers on first use of the class, with "en" as the default language. Lookups search projects
 * by name, then keys by name, and throw an ApplicationException naming whatever was not found. The
 * shorter overloads take the project name from the calling method's module file name before its
 * first dot, so a caller in "App.exe" reads the project "App".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Localization
{
    public static class Localize
    {
        public static string actual_lang;

        static Localize()
        {
            actual_lang = "en";
            IO.Load();
        }

        public static List<string> GetAvailableLanguages()
        {
            List<string> r = new List<string>();
            // Languages come from the first key of the first loaded project only; other keys may
            // hold different ones.
            foreach (var pair in Data.Projects[0].Keys[0].data)
            {
                r.Add(pair.Key);
            }
            return r;
        }



        public static string Texts(string key, string lang, string projectname)
        {
            foreach (var proj in Data.Projects)
            {
                if (proj.name == projectname)
                {
                    foreach (var k in proj.Keys)
                    {
                        if (k.name == key)
                        {
                            string result;
                            if (k.data.TryGetValue(lang, out result))
                            {
                                return result;
                            }
                            else
                            {
                                throw new ApplicationException("Language " + lang + " for Key " + key + " in Project " + projectname + " not found");
                            }
                        }
                    }
                    // Thrown as soon as the first project with a matching name lacks the key;
                    // later projects with the same name are not searched.
                    throw new ApplicationException("Key " + key + " not found in Project " + projectname);
                }
            }
            throw new ApplicationException("Project " + projectname + " not found");
        }


        public static string Texts(string key, string lang)
        {
            // Frame 1 is the caller of this overload, so that caller's module name picks the
            // project.
            return Texts(key, lang, new StackTrace().GetFrame(1).GetMethod().Module.Name.Split('.')[0]);
        }

        public static string Texts(string key)
        {
            // Uses actual_lang, which callers may change; it starts as "en".
            return Texts(key, actual_lang, new StackTrace().GetFrame(1).GetMethod().Module.Name.Split('.')[0]);
        }
    }
}
