/*
 * Plain holder for one site record, with eleven private fields, each exposed by a get/set property
 * of the same name with a leading underscore. No property validates or transforms its value, so
 * unset strings read as null and unset ints as 0.
 */
namespace webSubmit
{
    public class websites
    {
        int urlid;
        string urltitle;
        string urlurl;
        string urldesc;
        string urlname;
        string urlemail;
        string urlowner;
        string urlpass;
        int urlsubmits;
        string urlkeywords;
        /// <summary>
        /// _urlCategories is one string, so any list of categories stays in whatever text form
        /// callers write.
        /// </summary>
        string urlCategories;

        public int _urlid
        {
            get { return urlid; }
            set { urlid = value; }
        }
        public string _urltitle
        {
            get { return urltitle; }
            set { urltitle = value; }
        }
        public string _urlurl
        {
            get { return urlurl; }
            set { urlurl = value; }
        }
        public string _urldesc
        {
            get { return urldesc; }
            set { urldesc = value; }
        }
        public string _urlname
        {
            get { return urlname; }
            set { urlname = value; }
        }
        public string _urlemail
        {
            get { return urlemail; }
            set { urlemail = value; }
        }
        public string _urlowner
        {
            get { return urlowner; }
            set { urlowner = value; }
        }
        public string _urlpass
        {
            get { return urlpass; }
            set { urlpass = value; }
        }
        public int _urlsubmits
        {
            get { return urlsubmits; }
            set { urlsubmits = value; }
        }
        public string _urlkeywords
        {
            get { return urlkeywords; }
            set { urlkeywords = value; }
        }
        public string _urlCategories
        {
            get { return urlCategories; }
            set { urlCategories = value; }
        }
    }
}
