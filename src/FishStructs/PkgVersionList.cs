/*
 * Holds one entry, not a collection, with version, vertype and fsize as uints and fname, fmd5 and
 * furl as strings.
 */
namespace FishStructs
{
    public class PkgVersionList
    {
        public uint version;
        public uint vertype;
        public uint fsize;
        public string fname;
        public string fmd5;
        public string furl;
    }
}
