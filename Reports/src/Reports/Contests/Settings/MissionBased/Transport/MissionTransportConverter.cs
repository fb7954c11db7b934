/*
 * Converts missions between their transport form and the report-side mission model, in both
 * directions. Subclasses build the type-specific part through CreateMission and
 * CreateMissionTransport, and this base class copies the fields that every mission shares. Create
 * fetches the server's cached constants, builds the mission, then runs Init. CreateTransport
 * builds the subtype transport, then fills in the shared fields, the mission type id and the
 * localized names and descriptions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport
{
    internal abstract class MissionTransportConverter<T, V>
        where T : TAbstractMission
        where V : Missions.Mission
    {
        public Mission Create(T transport, IServer server)
        {
            // Constants are looked up per server in the session cache and handed to the subtype
            // factory.
            var constants = SessionDataCache.Instance[server].Constants;
            var mission = CreateMission(transport, constants);
            // Init runs after the subtype is built, so the shared fields it sets overwrite any
            // values the factory set for them.
            Init(mission, transport, server);
            return mission;
        }

        protected abstract V CreateMission(T transport, BLConstants constants);
        protected abstract T CreateMissionTransport(V mission, BLConstants constants);

        protected IReadOnlyList<MissionName> GetMissionNames(TAbstractMission tMission)
        {
            IDictionary<BLBaseGUID, string> names = tMission.names.GetLocalizedStrings();
            IDictionary<BLBaseGUID, string> descriptions = tMission.descriptions.GetLocalizedStrings();

            List<MissionName> missionNames = new List<MissionName>();
            // Names and descriptions are matched by language GUID. With names {en, de} and
            // descriptions {en}, both names are returned and only en gets a description. A
            // description with no matching name is dropped.
            foreach (var name in names)
            {
                var missionName = new MissionName(name.Key, name.Value);
                if (descriptions.ContainsKey(name.Key))
                {
                    missionName.Description = descriptions[name.Key];
                }

                missionNames.Add(missionName);
            }

            return missionNames;
        }

        protected virtual void Init(V mission, T transport, IServer server)
        {
            mission.MissionNumber = transport.missionNumber;
            mission.MaxHitsPerParticipant = transport.maxHitsPerParticipant;
            mission.MissionPoints = transport.missionPoints.GetDecimal();
            mission.Paused = transport.paused;
            mission.InstantPrize = BonusSettingsTransportConverter.GetSetting(transport.instantPrize, server);
            mission.Hidden = transport.hidden;
        }

        public virtual TAbstractMission CreateTransport(V mission, BLConstants constants)
        {
            // The abstract factory returns T, which is cast to the base transport type so the
            // shared fields can be set.
            var missionTransport = (TAbstractMission) CreateMissionTransport(mission, constants);

            // The mission type enum is mapped to its id using the server's mission type constants.
            missionTransport.missionType =
                new MissionTypesEnumConverter(constants.MissionTypes).CreateId(mission.MissionType).PrepareGuid();
            missionTransport.missionNumber = mission.MissionNumber;
            missionTransport.maxHitsPerParticipant = mission.MaxHitsPerParticipant;
            missionTransport.missionPoints = TLConverter.PrepareDecimal(mission.MissionPoints);
            missionTransport.paused = mission.Paused;
            missionTransport.instantPrize = mission.InstantPrize?.CreateTransport();
            missionTransport.hidden = mission.Hidden;

            var names = new List<TLocalizedString>();
            var descriptions = new List<TLocalizedString>();
            foreach (var name in mission.Names)
            {
                var language = name.Language.PrepareGuid();

                names.Add(new TLocalizedString
                {
                    language = language,
                    value = name.Name
                });

                // Every name yields a name entry, but a blank or whitespace-only description is
                // left out, so the two arrays can differ in length.
                if (!string.IsNullOrWhiteSpace(name.Description))
                {
                    descriptions.Add(new TLocalizedString
                    {
                        language = language,
                        value = name.Description
                    });
                }
            }

            missionTransport.names = names.ToArray();
            // When no description survives, the descriptions field is not assigned and keeps
            // whatever CreateMissionTransport set.
            if (descriptions.Any())
            {
                missionTransport.descriptions = descriptions.ToArray();
            }

            return missionTransport;
        }
    }
}
