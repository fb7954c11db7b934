/*
 * Grouped multi-selector over faces, built from the session's face configuration. Every public
 * constructor ends in the attribute-and-server one, which reads the face config from the session
 * cache and passes a group-to-faces dictionary to the base Init. With a FaceSelectorAttribute, a
 * face is kept only if the feature manager reports that attribute's feature for it, and groups
 * left empty are dropped. Cloning carries the server and config over to the new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    class FaceFilter : GroupedMultiSelector<string,string>
    {
        private IServer server;
        private BLFacesConfig faceConfig;

        #region Initialization

        /// <summary>
        /// Only Create calls this constructor, when cloning. CopyTo fills the fields afterwards.
        /// </summary>
        private FaceFilter() { }

        public FaceFilter(IServer server) : this(null, server) { }

        public FaceFilter(SelectorParameters parameters)
            : this((FaceSelectorAttribute)parameters.Attribute, parameters.Server) { }

        public FaceFilter(
            FaceSelectorAttribute attribute,
            IServer server)
        {
            this.server = server;

            var sessionData = SessionDataCache.Instance[server];
            faceConfig = sessionData.FaceConfig;
            Init(attribute);
        }

        private void Init(FaceSelectorAttribute attribute = null)
        {
            var dictionary = GetOrderedFacesDictionary(attribute);
            base.Init(dictionary, true);
        }

        private IReadOnlyDictionary<string, IReadOnlyList<string>> GetOrderedFacesDictionary(
            FaceSelectorAttribute attributeKey)
        {
            var allfacesDictionary = faceConfig.GroupedFacesCollection;
            // With no attribute, as when built through FaceFilter(IServer), every group is
            // returned unfiltered.
            if (attributeKey == null)
            {
                return allfacesDictionary;
            }

            var dictionary = new Dictionary<string, IReadOnlyList<string>>();
            var feature = new Feature(attributeKey.Key);
            foreach (var pair in allfacesDictionary)
            {
                // For example, a group of three faces where the feature is on for only one keeps
                // just that face.
                var collection = pair.Value.Where(face =>
                                 FeatureManager.Instance.HasFeature(feature, server, face))
                                 .ToList();
                // Groups with no remaining face are left out, so the selector shows no empty
                // group.
                if (collection.Any())
                    dictionary.Add(pair.Key, collection);
            }

            return dictionary;
        }
        #endregion

        #region ICloneable

        protected override void CopyTo(GroupedMultiSelector<string, string> selector)
        {
            base.CopyTo(selector);
            var filter = (FaceFilter)selector;
            // Create returns an instance with neither field set, so server and faceConfig are
            // copied here after the base copy.
            filter.server = server;
            filter.faceConfig = faceConfig;
        }

        protected override GroupedMultiSelector<string, string> Create()
        {
            return new FaceFilter();
        }
        #endregion
    }
}
