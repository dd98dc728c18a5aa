/*
 * Exposes the inherited ClearDatabase and GetAllRecords context operations as public methods for
 * wiping or dumping stored data.
 */
using EvteLix.Contexts;

namespace EvteLix.Services.DatabaseMaintenance
{
    public class DatabaseMaintenanceService : PortusAndroidContext
    {
        public bool ClearData()
        {
            return ClearDatabase();
        }

        public string GetAllRecordsAsText()
        {
            return GetAllRecords();
        }
    }
}
