using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// The features enabled on each logged-in server, each for all faces or for some of them.
    /// </summary>
    public class FeatureManager
    {
        private static readonly FeatureManager instance = new FeatureManager();

        /// <summary>
        /// Per server, the enabled features and the faces they are limited to (empty: all faces).
        /// </summary>
        private readonly Dictionary<IServer, IDictionary<FeatureKeys, IReadOnlyCollection<string>>> features =
            new Dictionary<IServer, IDictionary<FeatureKeys, IReadOnlyCollection<string>>>();

        public static FeatureManager Instance => instance;

        /// <summary>
        /// Keeps the server's features; names that no key of this client knows are left out.
        /// </summary>
        public void SetServerFeatures(IServer server, TFeaturesConfig config)
        {
            var serverFeatures = new Dictionary<FeatureKeys, IReadOnlyCollection<string>>();
            foreach (TFeature feature in config?.features ?? new TFeature[0])
            {
                if (Enum.TryParse(feature.name, out FeatureKeys key))
                    serverFeatures[key] = feature.faces ?? new string[0];
            }
            lock (features)
                features[server] = serverFeatures;
        }

        public void RemoveServer(IServer server)
        {
            lock (features)
                features.Remove(server);
        }

        public IReadOnlyCollection<FeatureKeys> GetServerFeatures(IServer server)
        {
            return GetFeatures(server).Keys.ToList();
        }

        /// <summary>
        /// True when the feature is enabled on the server, for the face when one is given.
        /// </summary>
        public bool HasFeature(FeatureKeys key, IServer server, string face = null)
        {
            if (!GetFeatures(server).TryGetValue(key, out IReadOnlyCollection<string> faces))
                return false;
            return face == null || faces.Count == 0 || faces.Contains(face);
        }

        public bool HasFeature(IFeatureCondition feature, IServer server, string face = null)
        {
            return feature.IsEnabled(key => HasFeature(key, server, face));
        }

        /// <summary>
        /// True when any of the set's features is enabled.
        /// </summary>
        public bool HasFeatures(FeaturesSet features, IServer server, string face = null)
        {
            return HasFeature(features, server, face);
        }

        private IDictionary<FeatureKeys, IReadOnlyCollection<string>> GetFeatures(IServer server)
        {
            lock (features)
                return features.TryGetValue(server, out var serverFeatures)
                    ? serverFeatures
                    : new Dictionary<FeatureKeys, IReadOnlyCollection<string>>();
        }
    }
}
