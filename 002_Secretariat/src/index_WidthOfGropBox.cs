/*
 * Plain data pairing an index with a group box width, without behaviour.
 */
namespace Secretariat
{
    public class index_WidthOfGropBox
    {
        public int index { get; set; }
        public int WidthGroupBox { get; set; }

    }
}
