/*
 * Sets the category caption of the bets, wins and rake table columns of the referred-player
 * revenue report. All three get the same caption, chosen by whether the first server in the list
 * has the boost poker feature.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame
{
    internal class AgentRevenuePlayersGameReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLAgentRevenuePlayersGame>
    {
        public override void Configure()
        {
            this.WithProperty(agentRevenuePlayersGame => agentRevenuePlayersGame.TableBets)
                .HasOrderedCategoryTextFormatter(FormatText);
            this.WithProperty(agentRevenuePlayersGame => agentRevenuePlayersGame.TablesWins)
                .HasOrderedCategoryTextFormatter(FormatText);
            this.WithProperty(agentRevenuePlayersGame => agentRevenuePlayersGame.TablesRake)
                .HasOrderedCategoryTextFormatter(FormatText);
        }

        /// <summary>
        /// servers must not be empty, since First throws on an empty list. Only the first server is
        /// checked, so with several servers the caption follows that one alone.
        /// </summary>
        private static string FormatText(IReadOnlyList<IServer> servers)
        {
            var server = servers.First();

            if (!FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.BOOST_POKER), server, null))
            {
                return "Tables";
            }

            return "Tables & Boost";
        }
    }
}
