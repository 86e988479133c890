// Stand-in for the report engine (not part of this code base): the RDL FontStyle values. The
// expression editor creates one only to reach this assembly for Financial and VBFunctions.
namespace bribeLia.RDL
{
    public enum FontStyleEnum
    {
        Normal,
        Italic
    }
}
