/*
 * Exposes company details as read-only properties, each reading the matching PrBuilder setting on
 * every access, so a changed setting shows at the next read. With no setters, values change only
 * through those settings.
 */
namespace webSubmit
{
    public class CompanyData
    {
        /// <summary>
        /// _title reads the cName setting.
        /// </summary>
        public string _title
        {
            get { return PrBuilder.Properties.Settings.Default.cName; }
        }
        public string _address1
        {
            get { return PrBuilder.Properties.Settings.Default.cAddress1; }
        }
        public string _address2
        {
            get { return PrBuilder.Properties.Settings.Default.cAddress2; }
        }
        public string _address3
        {
            get { return PrBuilder.Properties.Settings.Default.cAddress3; }
        }
        public string _town
        {
            get { return PrBuilder.Properties.Settings.Default.cTown; }
        }
        public string _county
        {
            get { return PrBuilder.Properties.Settings.Default.cCounty; }
        }
        public string _country
        {
            get { return PrBuilder.Properties.Settings.Default.cCountry; }
        }
        public string _pozip
        {
            get { return PrBuilder.Properties.Settings.Default.cPOZip; }
        }
        public string _tele
        {
            get { return PrBuilder.Properties.Settings.Default.cTele; }
        }
        public string _url
        {
            get { return PrBuilder.Properties.Settings.Default.cUrl; }
        }
        /// <summary>
        /// _logo reads logoPath, the only setting here without the c prefix.
        /// </summary>
        public string _logo
        {
            get { return PrBuilder.Properties.Settings.Default.logoPath; }
        }
    }
}
