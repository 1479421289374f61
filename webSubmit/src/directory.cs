/*
 * ripper fills _did and _durl from the dirs table; each property reads and writes its own private
 * field without checks.
 */
namespace webSubmit
{
    public class directory
    {
        int did;
        string durl;
        int pr;

        public int _did
        {
            get { return did; }
            set { did = value; }
        }
        public string _durl
        {
            get { return durl; }
            set { durl = value; }
        }
        public int _pr
        {
            get { return pr; }
            set { pr = value; }
        }
    }
}
