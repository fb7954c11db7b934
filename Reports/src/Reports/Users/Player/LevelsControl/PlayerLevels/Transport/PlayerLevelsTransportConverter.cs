/*
 * Maps comp points levels between the model and TCompPointsLevel: an instance built from one
 * transport exposes the converted level, and ConverToTransport turns a list of levels into the
 * array the server takes. Names and descriptions travel as two parallel arrays, and bonus settings
 * go through BonusSettingsTransportConverter both ways.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Transport;

/// <summary>
/// Converts comp points levels from and to their transport.
/// </summary>
internal class PlayerLevelsTransportConverter
{
    private PlayerLevelsTransportConverter(TCompPointsLevel transport, IServer server)
    {
        CompPointsLevel = new CompPointsLevel(
            TLConverterBase.GetBaseGUID(transport.guid),
            CompPointsLevelNameTransportConverter.CreateFromTransport(transport.names, transport.descriptions),
            new CompPointsLevelBenefits { BonusesSettings = BonusSettingsTransportConverter.GetSettings(transport.bonusesSettings, server) });
    }

    public CompPointsLevel CompPointsLevel { get; }

    public static TCompPointsLevel[] ConverToTransport(IReadOnlyList<CompPointsLevel> levels)
    {
        // A null list gives an empty array; the order of the levels is kept.
        return (levels ?? new CompPointsLevel[0]).Select(level =>
        {
            // The level's names are split into the two arrays the transport holds.
            var (names, descriptions) = CompPointsLevelNameTransportConverter.CreateTransport(level.CompPointsLevelNames);
            return new TCompPointsLevel
            {
                guid = TLConverterBase.PrepareGuid(level.Id),
                names = names,
                descriptions = descriptions,
                bonusesSettings = BonusSettingsTransportConverter.PrepareSettings(level.Benefits.BonusesSettings)
            };
        }).ToArray();
    }
}
