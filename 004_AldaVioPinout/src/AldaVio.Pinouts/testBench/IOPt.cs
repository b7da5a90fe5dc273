/*
 * Holds one I/O point record: a direction flag, two names, a geometric point and a connection
 * string.
 */
namespace testBench
{
    public class IOPt
    {
        public string SysName;
        public bool IsInput;
        public string sName;
        public MiviTro.Geometry.gPoint pt;
        public string Conn;
        /// <summary>
        /// Joins the fields with no separators and leaves out pt, so input true with "A","B","C"
        /// gives "TrueABC".
        /// </summary>
        public override string ToString()
        {
            return IsInput.ToString()+ SysName+ sName+ Conn;
        }
    }
}
