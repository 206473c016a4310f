/*
 * Reads one parameter set by id and returns its values as strings. GetParamValues handles only
 * "Path"; any other type gives null. Path pairs each paramNames entry with its paramTypes entry
 * and builds a name such as PPathGlb[3].speed for id 3. Doubles are formatted with two decimals,
 * and ints via ToString.
 */
namespace Dralenix
{
  public static class ParamSetsMt
  {
    /// <summary>
    /// Stores the number of ParamSet
    /// </summary>
    public static int nParamSets = 20;
        
    public static string[] GetParamValues(int id, string paramType)
    {
      if (paramType == "Path")
        return Path.GetParamValues(id);
      else
        return null;
    }
     
    public static class Path
    {
      internal static string[] GetParamValues(int id)
      {
        string[] o = new string[nParams];
        for (int i = 0; i < nParams; i++)
        {
          if (paramTypes[i] == "double")          
          {
            o[i] = string.Format(Mt.ciFormat, "{0:F2}", Mt.ReadObjectFmt("PPathGlb[{0}].{1}", 
              id, paramNames[i]).obj);
          }
          else
            o[i] = Mt.ReadInt(string.Format("PPathGlb[{0}].{1}", id, paramNames[i])).ToString();
        }        

        return o;
      }

      public static string[] paramNames = new string[]{
          "speed", "speedMv", "accel",
          "waitAtStart", "onAfterStart", "offBefEnd", "mvBackAfter", "mvBackDzAfter",
          "pmpMode", "pmpSpeed", "pmpRetract", "pmpVolume", "waitAfter"
        };

        private static string[] paramTypes = new string[]{
          "double", "double", "double",
          "double", "double", "double", "double", "double",
          "int", "double", "double", "double", "double"
        };

        /// <summary>
        /// Static initializers run in textual order, so this must stay below paramNames. paramNames
        /// must also match paramTypes in length and order.
        /// </summary>
        public static int nParams = paramNames.Length;
    }
  }
}
