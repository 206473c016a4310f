/*
 * Plain data holder for one cartridge's name, fill levels, best-before value and position.
 */
namespace Dralenix
{
    public class Cartridge
    {
        public string Name;
        public string MaxFill;
        public string MinFill;
        public string BestBefore;
        public string ActualFill;
        public int index; // 0 = No 1st,  1 = No 2nd cartridge etc.

        public Cartridge()
        {

        }

    }
}
