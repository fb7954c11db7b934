/*
 * Routes a contest setting's type-specific parameters to the matching converter. Mission-based
 * parameters are the only kind handled: each direction returns null for null and throws for any
 * other type. The model-to-transport direction returns the message typed as TBaseTransportObject.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
    /// <summary>
    /// Converts the part of a contest setting that depends on its contest type; a kind of
    /// parameters with no model fails rather than being dropped.
    /// </summary>
    internal static class ContestSettingParametersTransportConverter
    {
        public static ContestSettingParameters GetParameters(TContestSettingsWizard transport, IServer server)
        {
            // case null comes first, so the throw below is reached only with a non-null object,
            // and its GetType() call cannot fail on null.
            switch (transport.parameters)
            {
                case null:
                    return null;
                case TMbParameters missionBased:
                    return missionBased.Create(server);
            }

            throw new TorsatraException($"Unknown contest parameters type: {transport.parameters.GetType()}");
        }

        public static TBaseTransportObject CreateTransport(ContestSettingParameters parameters, BLConstants constants)
        {
            switch (parameters)
            {
                case null:
                    return null;
                case MissionBasedContestSettingParameters missionBased:
                    // This call renumbers the model's missions before building the message, so
                    // saving changes the passed parameters object.
                    return missionBased.CreateTransport(constants);
            }

            throw new TorsatraException($"Unknown contest parameters type: {parameters.GetType()}");
        }
    }
}
