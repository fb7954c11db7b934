/*
 * Declares a small campaign report built like the program's own descriptors, for the framework
 * tests. The descriptor names the loading method, the row type and the filter type, along with a
 * permission and an action tree whose default is the rename action. The row's attributed
 * properties become columns, and their feature attributes and order list differ so tests can check
 * which columns appear and in what order. A properties descriptor adds formatters to Url, and the
 * filter turns part of its selectors into a TCampaignFilter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Framework
{
    /// <summary>
    /// A report of the shape of the program's descriptors: campaigns loaded by getCampaigns with a
    /// campaign filter.
    /// </summary>
    public class CampaignDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Campaigns";
        public override MethodId LoadingMethodId => MethodIdCM.GET_CAMPAIGNS;
        public override Type TargetObjectType => typeof(CampaignRow);
        public override Type FilterReportType => typeof(CampaignFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Deposits (Server Explorer)");
        /// <summary>
        /// A new array is built on every read; the rename action is followed by a separator.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[] { new RenameCampaignAction(), new ActionSeparator() };
        public override Type DefaultActionType => typeof(RenameCampaignAction);
        /// <summary>
        /// Settable so a test can switch FullReloadByChangedObjects, which simply returns it.
        /// </summary>
        public bool FullReload { get; set; }
        public override bool FullReloadByChangedObjects => FullReload;
    }

    public class CampaignRow : BLReportBase
    {
        /// <summary>
        /// Copies name, url and start date from the transport once; the properties are get-only
        /// afterwards.
        /// </summary>
        protected CampaignRow(TCampaign transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            Url = transport.url;
            StartDate = transport.startDate;
        }

        /// <summary>
        /// A new link over the row's own Guid is made on each read; ShowLinkButton ties the column
        /// to OWNER_LINK.
        /// </summary>
        [CommonCategory, DisplayText("Owner"), ShowLinkButton("OWNER_LINK")]
        public OwnerLink Owner => new OwnerLink(Guid);

        /// <summary>
        /// The default explorer is named by the Owner property, whose link opens ServerExplorer.
        /// </summary>
        public override string DefaultExplorer => nameof(Owner);

        [CommonCategory, DisplayText("Url")]
        public string Url { get; }

        [CommonCategory, DisplayText("Name")]
        public string Name { get; }

        [CommonCategory, DisplayText("Start date"), DefaultHidden]
        public DateTime? StartDate { get; }

        /// <summary>
        /// Shown only with HIDDEN_REPORTS; EitherFeature needs HIDDEN_REPORTS or AGENTS, and
        /// WithoutAgents needs AGENTS to be off.
        /// </summary>
        [CommonCategory, DisplayText("Hidden feature"), Feature(FeatureKeys.HIDDEN_REPORTS)]
        public string HiddenFeature => Name;

        [CommonCategory, DisplayText("Either feature"), Feature(FeatureOperator.Or, FeatureKeys.HIDDEN_REPORTS, FeatureKeys.AGENTS)]
        public string EitherFeature => Name;

        [CommonCategory, DisplayText("Without agents"), FeatureNot(FeatureKeys.AGENTS)]
        public string WithoutAgents => Name;

        /// <summary>
        /// Has a display text but is left out of GetOrderProperties.
        /// </summary>
        [CommonCategory, DisplayText("Not listed")]
        public string NotListed => Name;

        /// <summary>
        /// Carries no attributes at all, yet it is in the order list.
        /// </summary>
        public string NoDisplayText => Name;

        /// <summary>
        /// The order mixes always-shown, hidden-by-default and feature-gated properties with
        /// NotListed left out, so tests can see how each kind is placed.
        /// </summary>
        public override string[] GetOrderProperties() => new[] { nameof(Name), nameof(StartDate), nameof(HiddenFeature), nameof(Url), nameof(EitherFeature), nameof(WithoutAgents), nameof(NoDisplayText) };
    }

    public class OwnerLink : IExplorerLink
    {
        public OwnerLink(BLGUID guid)
        {
            Guid = guid;
        }

        public string Explorer => "ServerExplorer";

        public BLGUID Guid { get; }

        public bool Showlink => true;
    }

    public class CampaignRowPropertiesDescriptor : ReportObjectPropertiesDescriptor<CampaignRow>
    {
        public override void Configure()
        {
            // Url is shown upper-cased, for example "a.b" becomes "A.B", and a row whose Name is
            // "red" gets Color.Red, while every other row gets null and is left uncoloured.
            WithProperty(row => row.Url).HasValueFormatter(url => url.ToUpperInvariant()).HasColorFormatter(row => row.Name == "red" ? Color.Red : (Color?)null);
        }
    }

    [Paging]
    public class CampaignFilter : BLReportBaseFilter, IGUIDListFilter
    {
        [DictionarySelector("DYID_CAMPAIGN_TYPE", true)]
        private ListSelector types;

        [BooleanSelector("Referred", "Not referred")]
        private BooleanSelector referred;

        /// <summary>
        /// Built from the same dictionary as types but exposed through MainType without a category
        /// or display text.
        /// </summary>
        [DictionarySelector("DYID_CAMPAIGN_TYPE")]
        private TypesSelector mainType;

        protected CampaignFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Comes from IGUIDListFilter and is sent to the server as webmasterId.
        /// </summary>
        public BLGUIDList Ids { get; set; }

        [FilterCategory, DisplayText("Type")]
        public ListSelector Types => types;

        [FilterCategory, DisplayText("Referred")]
        public BooleanSelector Referred => referred;

        public TypesSelector MainType => mainType;

        /// <summary>
        /// Guarded by a permission name that no role is given.
        /// </summary>
        [FilterCategory, DisplayText("Secret"), AdminPermission("No such permission")]
        public string Secret { get; set; }

        public override object GetTransport()
        {
            // Only the Types selector and Ids go into the transport; referred, mainType and Secret
            // are not sent.
            return new TCampaignFilter { campaignType = TLConverter.PrepareGUIDArray(types), webmasterId = TLConverter.PrepareGUIDArray(Ids) };
        }
    }

    public class RenameCampaignAction : SingleSelectionAction
    {
        public override string GetCaption() => "Rename campaign";

        protected override string Permission => "Edit payment system settings";

        public string AllowedName { get; set; }

        /// <summary>
        /// With AllowedName null the action is enabled for any selected row; otherwise only for a
        /// row whose Name equals it.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject) => AllowedName == null || ((CampaignRow)selectedObject).Name == AllowedName;

        protected override void Execute(BLBase selectedObject)
        {
        }
    }
}
