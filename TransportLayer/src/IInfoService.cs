/*
 * Declares asynchronous read and edit calls for tournament, prize, structure, template,
 * player-group and access-rule data. Every method except dummyOp takes a session id string first,
 * and list results come back as arrays of item types.
 */
using System;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public interface IInfoService
    {
        Task deleteRandomPrizeTemplate(String sessionId, TGuid templateId);
        /// <summary>
        /// The only member without a session id; it takes a TInfoDummyObject and returns no value.
        /// </summary>
        Task dummyOp(TInfoDummyObject dummyObject);
        Task<TTournamentTimeline> getActiveAndCompletedTournamentsBySettings(String sessionId, TGuid tournamentSettingsGuid, Int32 maxCompleted);
        Task<TBlindStructureItem[]> getBlindStructureItems(String sessionId, TEntityItemArgs args);
        Task<TChinesePokerPointsStructureItem[]> getChinesePokerPointsStructureItems(String sessionId, TEntityItemArgs args);
        Task<TCompPointsSettings> getCompPointsSettings(String sessionId);
        Task<TEntityItem[]> getJackpotNameList(String sessionId, TJackpotNameListFilter filter);
        Task<TEntityItem[]> getMailTemplateItems(String sessionId, TEmailTemplateItemArgs args);
        /// <summary>
        /// The bool onInclusion goes with the group TGuid, and each element of the result is itself
        /// a TTextSourceArray.
        /// </summary>
        Task<TTextSourceArray[]> getPlayerGroupActions(String sessionId, TGuid playerGroupGuid, bool onInclusion);
        Task<TPayoutStructureItem[]> getPokerPayoutStructureItems(String sessionId, TPayoutStructureItemArgs args);
        Task<TEntityItem[]> getRakeStructureItems(String sessionId, TEntityItemArgs args);
        Task<TRandomPrizeTemplate> getRandomPrizeTemplate(String sessionId, TGuid templateId);
        Task<TEntityItem[]> getRandomPrizeTemplateList(String sessionId);
        /// <summary>
        /// The result is a nullable Int64, so callers must handle a missing value.
        /// </summary>
        Task<Nullable<Int64>> getShowCanceledTournamentsTimeout(String sessionId);
        Task<TClanGameTemplateStakes[]> getStakesAnteForDefaultClanGameTemplates(String sessionId);
        Task<TDateTime> getTournamentScheduleNextStart(String sessionId, TGetTournamentScheduleNextStartArgs args);
        Task<TScheduleTimeline> getTournamentScheduleTimeline(String sessionId, TGetTournamentScheduleTimelineArgs args);
        Task<TAccesRuleItem[]> getUserAccessRuleItems(String sessionId, TAccessRuleItemArgs args);
        Task<TPlayerGroupName[]> listPlayerGroupsNames(String sessionId);
        /// <summary>
        /// Returns a TRandomPrizeTemplate, so callers can use the returned template instead of the
        /// one they sent.
        /// </summary>
        Task<TRandomPrizeTemplate> setRandomPrizeTemplate(String sessionId, TRandomPrizeTemplate template);
    }
}
