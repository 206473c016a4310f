// STAND-IN for the motion controller and its script engine (MTASC, .NET wrapper MtascDN).
// It drives no machine. It is a plain controller: a case-insensitive store of values, loaded at
// Init from MtApp.txt beside the program (lines "expression = value"; values: integer, decimal,
// "string", array N v1 ... vN), that prints every executed statement as "mtasc> <statement>" and
// knows only the statement forms the programs send. Reading anything it does not hold throws a
// MtascException naming the expression.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Obdalia
{
    public class CMtAppProp
    {
        public uint drvMode, execMode, g3Mode, initialLang, msgBoxStyle, peekMode, traceMode, useDelegates;
    }

    public class MtObject
    {
        public enum MtType { Long, Int, Short, Integer, INTEGER, FIXED, STRING }

        public MtType type;
        public dynamic obj;
        public string name;
        public int arySize;
        internal object[] items;

        public dynamic mo(int i)
        {
            return items[i];
        }
    }

    public class MtascException : Exception
    {
        public enum MtExceptionType { MTASCError }

        public MtExceptionType excType;

        public MtascException(MtExceptionType excType, string message) : base(message)
        {
            this.excType = excType;
        }
    }

    /// <summary>Controller trace of one axis: TraceRead fills data0/data1 with a steady wave.</summary>
    public class MtdCtrlLog
    {
        public enum MtdCtrlDataType { Spd, Fe }

        public double[] data0, data1;
        private double phase;

        public MtdCtrlLog(uint size, string drv)
        {
            data0 = new double[size];
            data1 = new double[size];
        }

        public int TraceRead(MtdCtrlDataType type0, MtdCtrlDataType type1, uint axis, uint masterFlag)
        {
            int n = Math.Min(8, data0.Length);
            for (int i = 0; i < n; i++)
            {
                phase += 0.05;
                data0[i] = 40 * Math.Cos(phase);
                data1[i] = 150 * Math.Sin(phase);
            }
            return n;
        }
    }

    public static class Mtasc
    {
        public enum DCallerType
        {
            print, point, line, lineArray, scan, grPattern, send, movePtrCi, movePtrDi,
            Gr, OC, clear1, clear2, clear3, setshape, endarrow
        }

        public delegate int CAppDelegates_FuncType(int agI, DCallerType fType, int fIndex, MtObject mo, int[] ptDc);

        public static CAppDelegates_FuncType CAppDelegates_Func;

        static Dictionary<string, object> store = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        static CultureInfo ci = CultureInfo.InvariantCulture;

        public static bool Init(string path, string appName, CMtAppProp prop)
        {
            store.Clear();
            string file = Path.Combine(path, "MtApp.txt");
            bool found = File.Exists(file);
            if (found)
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int k = line.IndexOf(" = ");
                    if (k <= 0 || line.StartsWith("#")) continue;
                    object v;
                    store[line.Substring(0, k).Trim()] = Literal(line.Substring(k + 3).Trim(), out v) ? v : line.Substring(k + 3).Trim();
                }
            }
            store["MtApp.path"] = path;
            Console.WriteLine("MTASC stand-in started for {0}: {1} values from {2}", appName, store.Count, file);
            return found;
        }

        public static void Close()
        {
            Console.WriteLine("MTASC stand-in closed");
        }

        public static void Exec(string text)
        {
            foreach (string s in SplitTop(text, ';', '\n', '\r'))
            {
                Console.WriteLine("mtasc> " + s);
                try
                {
                    Run(s, false);
                }
                catch (MtascException)
                {
                    // an unknown value in a statement leaves the store as it is
                }
            }
        }

        public static MtObject ReadObject(string text)
        {
            int last = LastTop(text, ';');
            string expr = text;
            if (last >= 0)
            {
                Exec(text.Substring(0, last));
                expr = text.Substring(last + 1);
            }
            return Make(expr.Trim(), Run(expr, true));
        }

        static object Run(string s, bool read)
        {
            s = Unprefix(s);
            Match m;
            if ((m = Regex.Match(s, @"^(\S+)\._Mt2Xml\s+(.*)$", RegexOptions.Singleline)).Success)
                return Put(m.Groups[1].Value, m.Groups[2].Value);
            if ((m = Regex.Match(s, @"^(\S+)\.!A\?(\w+)\s+(.*)$", RegexOptions.Singleline)).Success)
                return Put(m.Groups[1].Value + ".!A!" + m.Groups[2].Value, m.Groups[3].Value);
            if ((m = Regex.Match(s, @"^smc\.get\s+(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                SmcGet(Value(m.Groups[1].Value).ToString());
                return null;
            }
            if ((m = Regex.Match(s, @"^fcallP?\s+(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                Fcall(m.Groups[1].Value.Trim());
                return null;
            }
            if ((m = Regex.Match(s, @"^print\s+(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                MtObject mo = Make("print", Value(m.Groups[1].Value));
                if (CAppDelegates_Func != null)
                    CAppDelegates_Func(0, DCallerType.print, 0xFFFFFF, mo, null);
                else
                    Console.WriteLine(Text(mo.obj));
                return null;
            }
            if ((m = Regex.Match(s, @"^cmdData\.read\s+(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                CmdDataRead(Value(m.Groups[1].Value).ToString());
                return null;
            }
            if ((m = Regex.Match(s, @"^DisPump\.setCartrIndex\s+(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                // The pump has one current cartridge, which both settings reads give.
                object n = Value(m.Groups[1].Value);
                store["scall MtApp.xml.Disoft.CartrList.!A?iCurr"] = n;
                store["scall MtApp.xml.Privavio.CartrList.!A?iCurr"] = n;
                return null;
            }
            int eq = AssignPos(s);
            if (eq > 0)
            {
                object v = Value(s.Substring(eq + 1));
                Set(s.Substring(0, eq).Trim(), v);
                return v;
            }
            return read ? Value(s) : null;
        }

        static object Value(string e)
        {
            e = Unprefix(e);
            object v;
            if (store.TryGetValue(e, out v) || Literal(e, out v))
                return v;
            if (e.StartsWith("&(") && Closing(e, 1) == e.Length - 1)
                return Value(e.Substring(2, e.Length - 3));
            if (e.StartsWith("(") && Closing(e, 0) == e.Length - 1)
                return Value(e.Substring(1, e.Length - 2));
            List<string> parts = SplitTop(e, '&');
            if (parts.Count > 1)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string p in parts)
                    sb.Append(Text(Value(p)));
                return sb.ToString();
            }
            if (e.EndsWith("._Xml2Mt"))
                return Value(e.Substring(0, e.Length - 8));
            int t = e.IndexOf("transVct ");
            if (t >= 0)
            {
                string arg = e.Substring(t + 9);
                int end = arg.LastIndexOf(")._");
                if (end >= 0) arg = arg.Substring(0, end);
                object[] p = (object[])Value(arg);
                object[] mat = (object[])Value("vtrans.trOc2Dc.matFwd");
                object[] mdc = (object[])Value("vtrans.mdc");
                object[] dc = new object[2];
                for (int r = 0; r < 2; r++)
                {
                    double d = Convert.ToDouble(mdc[r]);
                    for (int c = 0; c < 3; c++)
                        d += Convert.ToDouble(mat[3 * r + c]) * Convert.ToDouble(p[c]);
                    dc[r] = d;
                }
                return dc;
            }
            Match m = Regex.Match(e, @"^(.+)\[([^\[\]]+)\]$");
            if (m.Success && store.TryGetValue(m.Groups[1].Value.Trim(), out v) && v is object[])
                return ((object[])v)[Index(m.Groups[2].Value)];
            throw new MtascException(MtascException.MtExceptionType.MTASCError, "unknown expression '" + e + "'");
        }

        static void Set(string name, object v)
        {
            if (v is object[])
                v = ((object[])v).Clone();
            Match m = Regex.Match(name, @"^(.+)\[([^\[\]]+)\]$");
            object a;
            if (m.Success && store.TryGetValue(m.Groups[1].Value.Trim(), out a) && a is object[])
                ((object[])a)[Index(m.Groups[2].Value)] = v;
            else
                store[name] = v;
        }

        /// <summary>Stores a value given as an expression or, when it is none, as its text.</summary>
        static object Put(string name, string valueText)
        {
            object v;
            try
            {
                v = Value(valueText);
            }
            catch (MtascException)
            {
                v = valueText.Trim();
            }
            Set(name, v);
            return v;
        }

        static void SmcGet(string s)
        {
            try
            {
                object v = Run(s, true);
                Set("smc.obj", v ?? 0);
                store["smc.ObjType"] = 1;
            }
            catch (MtascException e)
            {
                store["smc.ObjType"] = 0;
                store["smc.Obj"] = e.Message;
            }
        }

        static void Fcall(string arg)
        {
            string pathExpr = arg;
            if (arg.StartsWith("("))
                pathExpr = arg.Substring(0, Closing(arg, 0) + 1);
            else if (arg.StartsWith("\""))
                pathExpr = arg.Substring(0, ClosingQuote(arg, 0) + 1);
            string path = Text(Value(pathExpr));
            if (File.Exists(path))
                Exec(File.ReadAllText(path));
        }

        /// <summary>
        /// Reads the numbers of a statement outside its quotes: with a count one more than a multiple
        /// of mtag[0].vdim the first is cmdData.parami; the rest, in rows of vdim, are cmdData.p0, or
        /// cmdData.p0, cmdData.pm and cmdData.p1. Its quoted flags give the bits of cmdData.type:
        /// X1Y1 0x1, Z1 0x2, C1 0x4, C2 0x8, a trailing N 0x10.
        /// </summary>
        static void CmdDataRead(string stmt)
        {
            int type = 0;
            foreach (Match q in Regex.Matches(stmt, "\"([^\"]*)\""))
            {
                string f = q.Groups[1].Value;
                if (f.Contains("X1Y1")) type |= 0x1;
                if (f.Contains("Z1")) type |= 0x2;
                if (f.Contains("C1")) type |= 0x4;
                if (f.Contains("C2")) type |= 0x8;
                if (f.EndsWith("N")) type |= 0x10;
            }
            store["cmdData.type"] = type;
            int vdim = Convert.ToInt32(Value("mtag[0].vdim"));
            List<object> nums = new List<object>();
            foreach (string tok in Regex.Replace(stmt, "\"[^\"]*\"", " ").Split(new[] { ' ', '\t', '\r', '\n', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                double d;
                if (double.TryParse(tok, NumberStyles.Float, ci, out d))
                    nums.Add(d);
            }
            int first = 0;
            if (nums.Count % vdim == 1)
            {
                store["cmdData.parami"] = (int)(double)nums[0];
                first = 1;
            }
            int rows = (nums.Count - first) / vdim;
            string[] names = rows == 1 ? new[] { "cmdData.p0" } : rows == 3 ? new[] { "cmdData.p0", "cmdData.pm", "cmdData.p1" } : new string[0];
            for (int r = 0; r < names.Length; r++)
                store[names[r]] = nums.GetRange(first + r * vdim, vdim).ToArray();
        }

        static bool Literal(string e, out object v)
        {
            v = null;
            int i;
            double d;
            if (e.Length >= 2 && e[0] == '"' && ClosingQuote(e, 0) == e.Length - 1)
                v = e.Substring(1, e.Length - 2).Replace("\\\"", "\"").Replace("\\\\", "\\");
            else if (Regex.IsMatch(e, @"^-?\d+$") && int.TryParse(e, NumberStyles.Integer, ci, out i))
                v = i;
            else if (Regex.IsMatch(e, @"^-?(\d+\.\d*|\.\d+)$") && double.TryParse(e, NumberStyles.Float, ci, out d))
                v = d;
            else if (e.StartsWith("array "))
            {
                List<string> toks = SplitTop(e.Substring(6).Trim(), ' ');
                object[] a = new object[int.Parse(toks[0])];
                for (int k = 0; k < a.Length; k++)
                    if (!Literal(toks[k + 1], out a[k])) return false;
                v = a;
            }
            return v != null;
        }

        static MtObject Make(string name, object v)
        {
            MtObject o = new MtObject();
            o.name = name;
            o.obj = v;
            o.items = v as object[];
            if (o.items != null)
            {
                o.arySize = o.items.Length;
                v = o.arySize > 0 ? o.items[0] : 0;
            }
            o.type = v is double ? MtObject.MtType.FIXED : v is string ? MtObject.MtType.STRING : MtObject.MtType.Long;
            return o;
        }

        static string Text(object v)
        {
            if (v is object[])
                return string.Join(" ", Array.ConvertAll((object[])v, x => Text(x)));
            return Convert.ToString(v, ci);
        }

        static int Index(string e)
        {
            int sum = 0;
            foreach (string p in e.Split('+'))
                sum += Convert.ToInt32(Value(p));
            return sum;
        }

        static string Unprefix(string s)
        {
            s = s.Trim();
            return s.StartsWith("@") || s.StartsWith("*") ? s.Substring(1).Trim() : s;
        }

        /// <summary>Position of the '=' of an assignment "name = value", or -1.</summary>
        static int AssignPos(string s)
        {
            Match m = Regex.Match(s, @"^[A-Za-z_][\w.\[\] +!]*?\s*(?<![!<>])=(?!=)");
            return m.Success ? m.Length - 1 : -1;
        }

        static int ClosingQuote(string s, int open)
        {
            for (int i = open + 1; i < s.Length; i++)
            {
                if (s[i] == '\\') i++;
                else if (s[i] == '"') return i;
            }
            return -1;
        }

        static int Closing(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '"') i = ClosingQuote(s, i);
                else if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i;
                if (i < 0) break;
            }
            return -1;
        }

        /// <summary>Parts of s between separators that stand outside quotes and parentheses.</summary>
        static List<string> SplitTop(string s, params char[] seps)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '"')
                {
                    int q = ClosingQuote(s, i);
                    if (q < 0) break;
                    i = q;
                }
                else if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (depth == 0 && Array.IndexOf(seps, s[i]) >= 0)
                {
                    parts.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(s.Substring(start));
            return parts.FindAll(p => p.Trim() != "").ConvertAll(p => p.Trim());
        }

        static int LastTop(string s, char sep)
        {
            int last = -1;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '"')
                {
                    i = ClosingQuote(s, i);
                    if (i < 0) break;
                }
                else if (s[i] == sep) last = i;
            }
            return last;
        }
    }
}
