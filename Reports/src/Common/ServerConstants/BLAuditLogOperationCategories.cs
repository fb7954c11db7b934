/*
 * Translates the client's audit log operation categories into the server's category ids. The ids
 * are read from the constants object kept at construction, each time one is asked for.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's ids of the categories of audit log operations.
    /// </summary>
    public class BLAuditLogOperationCategories
    {
        private readonly TAuditLogOperationCategory categories;

        public BLAuditLogOperationCategories(TAuditLogOperationCategory categories)
        {
            this.categories = categories;
        }

        internal BLBaseGUID GetId(AuditLogOperationCategory category)
        {
            // Every call builds a new BLBaseGUID from 0 and the server's number for the category.
            switch (category)
            {
                case AuditLogOperationCategory.Admin: return new BLBaseGUID(0, categories.ADMIN);
                case AuditLogOperationCategory.AdminRole: return new BLBaseGUID(0, categories.ADMIN_ROLE);
                case AuditLogOperationCategory.Cashier: return new BLBaseGUID(0, categories.CASHIER);
                case AuditLogOperationCategory.Clan: return new BLBaseGUID(0, categories.CLAN);
                case AuditLogOperationCategory.CompPoints: return new BLBaseGUID(0, categories.COMP_POINTS);
                case AuditLogOperationCategory.GameMachine: return new BLBaseGUID(0, categories.GAME_MACHINE);
                case AuditLogOperationCategory.Player: return new BLBaseGUID(0, categories.PLAYER);
                // Tournaments and any category not listed above share this branch, so an unlisted
                // value gets the tournaments id rather than an error.
                default: return new BLBaseGUID(0, categories.TOURNAMENTS);
            }
        }
    }
}
