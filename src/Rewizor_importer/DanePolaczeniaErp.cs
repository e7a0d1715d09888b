/*
 * Holds the settings for reaching a database server and logging into an ERP database. The setters
 * are internal, so only code in this assembly can fill them in.
 */
namespace Rewizor_importer
{
    public class DanePolaczeniaErp
    {
        public bool DbAutentykacjaWindows { get; internal set; }
        public string DbPass { get; internal set; }
        public string DbServer { get; internal set; }
        public string DbUser { get; internal set; }
        public string ErpDbName { get; internal set; }
        public string ErpUser { get; internal set; }
        public string ErpUserPass { get; internal set; }
    }
}
