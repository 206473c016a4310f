/*
 * Holds one process-wide reference mode, which starts as OFF.
 */
namespace Dralenix
{
    public static class AutoReference
    {
        public enum ReferenceType { OFF = 0, FIRST = 1, ALL = 2 };

        public static ReferenceType TYPE_SET = AutoReference.ReferenceType.OFF;
    }
}
