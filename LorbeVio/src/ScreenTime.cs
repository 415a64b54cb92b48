/*
 * Holds a single public start time stored as a long.
 */
namespace LorbeVio
{
    public class ScreenTime
    {
        public long StartTime;
        public ScreenTime()
        {
        }
    }
}
