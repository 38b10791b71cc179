/*
 * Holds a part's name and type as two settable strings.
 */
namespace QuaraNor
{
    public class Part
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
