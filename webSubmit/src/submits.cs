/*
 * Holder pairing three int ids, _suid, _susite and _sudir, with the string _suCat and the int
 * _accepted; each property reads and writes its own field unchecked, defaulting to 0 or null.
 */
namespace webSubmit
{
    public class submits
    {
        int suid;
        int susite;
        int sudir;
        string suCat;
        int accepted;

        public int _suid
        {
            get { return suid; }
            set { suid = value; }
        }
        public int _susite
        {
            get { return susite; }
            set { susite = value; }
        }
        public int _sudir
        {
            get { return sudir; }
            set { sudir = value; }
        }
        public string _suCat
        {
            get { return suCat; }
            set { suCat = value; }
        }
        public int _accepted
        {
            get { return accepted; }
            set { accepted = value; }
        }
    }
}
