/*
 * Takes the program's folder from the console title or the entry assembly's path, sets fixed
 * options on a CMtAppProp, passes both to Mtasc.Init, runs an fcall on the first argument if one
 * is given, then calls Mtasc.Close.
 */
using System;
using System.IO;
using Obdalia;

namespace MtExecCS
{
    class Program
    {
        static void Main(string[] args)
        {
            // Under Mono the title reads empty; on Windows it holds the program's path.
            string title = Console.Title != "" ? Console.Title : System.Reflection.Assembly.GetEntryAssembly().Location;
            Console.WriteLine(title);
            FileInfo fi = new FileInfo(title);
            Console.WriteLine(fi.DirectoryName);

            CMtAppProp m_prop = new CMtAppProp();
            m_prop.drvMode = 0;
            m_prop.execMode = 0;
            m_prop.g3Mode = 0;
            m_prop.initialLang = 69;
            m_prop.msgBoxStyle = 0x040000;
            m_prop.peekMode = 0;
            m_prop.traceMode = 2;
            m_prop.useDelegates = 0;

            Mtasc.Init(fi.DirectoryName, "MtExec", m_prop);

            if (args.Length > 0)
            {
                Console.WriteLine(args[0]);

                // Backslashes are doubled before the path goes inside the quoted fcall text, so
                // C:\a becomes C:\\a.
                String cmd = args[0].Replace("\\", "\\\\");
                Mtasc.Exec(String.Format("fcall \"{0}\"", cmd));
            }

            Mtasc.Close();
        }
    }
}
