/*
 * Builds an editable model of one payment system's settings from its TPaymentSystemSettings
 * transport and turns it back into one. The constructor copies the identity, currencies, support
 * flags and per-face settings. It then reads the four deposit e-mail template type ids from the
 * server's SessionDataCache constants and uses them as keys when it gathers template choices into
 * PaymentSystemTemplatesInfos. CreateTransport writes back only the editable state: enabled flag,
 * enabled currencies, face settings, chosen templates and payment-means limits. It looks each
 * template up by the same type ids.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
	internal class BLPaymentSystemSettings : ITransportable<TPaymentSystemSettings>
	{
		/// <summary>
		/// Fixed when the object is loaded and exposed only through a read-only wrapper.
		/// EnabledCurrencies, by contrast, can be replaced by callers.
		/// </summary>
		private readonly List<BLBaseGUID> availableCurrencies;
		/// <summary>
		/// These four template type ids come from the server constants. They are the keys of
		/// PaymentSystemTemplatesInfos both when it is built and when it is written out.
		/// </summary>
		private readonly BLBaseGUID playerDepositApprovedTemplateType;
		private readonly BLBaseGUID playerDepositFailedTemplateType;
		private readonly BLBaseGUID agentDepositApprovedTemplateType;
		private readonly BLBaseGUID agentDepositFailedTemplateType;

		protected BLPaymentSystemSettings(TPaymentSystemSettings transport, IServer server)
		{
			PaymentSystemId = transport.paymentSystemGuid.GetBaseGUID();
			PaymentSystemName = transport.paymentSystemName;
			availableCurrencies = transport.availableCurrencies.GetBaseGuidList();
			EnabledCurrencies = transport.enabledCurrencies.GetBaseGuidList();
			Enabled = transport.enabled;
			DepositsAreSupported = transport.depositsAreSupported;
			WithdrawalsAreSupported = transport.withdrawalsAreSupported;
			// The list is sized to the transport's array, which therefore must not be null.
			FaceSettingsList = new List<BLPaymentSystemFaceSettings>(transport.faceSettingsList.Length);
			foreach (var faceSettings in transport.faceSettingsList)
				FaceSettingsList.Add(new BLPaymentSystemFaceSettings(faceSettings, server));
			// The transport carries a negative flag, so it is inverted here. A transport value of
			// false means failed-deposit templates are supported.
			FailedDepositEmailTemplatesAreSupported = !transport.failedDepositEmailTemplatesAreNotSupported;
			// The type ids must be read before GetPaymentSystemTemplatesInfo runs, because that
			// method uses them as dictionary keys.
			var templateTypes = SessionDataCache.Instance[server].Constants.EmailTemplateTypes;
			playerDepositApprovedTemplateType = templateTypes.PlayerDepositApproved;
			playerDepositFailedTemplateType = templateTypes.PlayerDepositFailed;
			agentDepositApprovedTemplateType = templateTypes.AgentDepositApproved;
			agentDepositFailedTemplateType = templateTypes.AgentDepositFailed;
			// Limits are optional. Without them PaymentMeansLimits stays null and CreateTransport
			// leaves the transport field unset.
			if (transport.paymentMeansLimits != null)
				PaymentMeansLimits = new BLPaymentMeansLimits(transport.paymentMeansLimits);
			// This must stay last, because GetPaymentSystemTemplatesInfo reads
			// DepositsAreSupported, FailedDepositEmailTemplatesAreSupported and the four type
			// fields assigned above.
			PaymentSystemTemplatesInfos = GetPaymentSystemTemplatesInfo(transport, server);
		}

		public BLBaseGUID PaymentSystemId { get; private set; }
		public string PaymentSystemName { get; private set; }

		public BLPaymentMeansLimits PaymentMeansLimits { get; set; }

		public bool Enabled { get; set; }

		public ICollection<BLBaseGUID> AvailableCurrencies
		{
			// AsReadOnly returns a wrapper over the list, so callers cannot add or remove
			// available currencies.
			get { return availableCurrencies.AsReadOnly(); }
		}

		public ICollection<BLBaseGUID> EnabledCurrencies { get; set; }
		public bool DepositsAreSupported { get; private set; }
		public bool WithdrawalsAreSupported { get; private set; }
		public List<BLPaymentSystemFaceSettings> FaceSettingsList { get; private set; }
		public bool FailedDepositEmailTemplatesAreSupported { get; private set; }
		public IDictionary<BLBaseGUID, BLPaymentSystemTemplatesInfo> PaymentSystemTemplatesInfos { get; private set; }

		/// <summary>
		/// The name, available currencies and support flags are not written back; only the editable
		/// state goes out.
		/// </summary>
		public TPaymentSystemSettings CreateTransport()
		{
			var transport = new TPaymentSystemSettings
				{
					paymentSystemGuid = TLConverter.PrepareGuid(PaymentSystemId),
					enabled = Enabled,
					enabledCurrencies = EnabledCurrencies.Select(TLConverter.PrepareGuid).ToArray(),
					faceSettingsList = TLConverter.PrepareBizObjectListToTransportArray<TPaymentSystemFaceSettings,
						BLPaymentSystemFaceSettings>(FaceSettingsList)
				};

			// A template is written only if its type was gathered when the object was loaded.
			// Types skipped for lack of deposit, agent or failed-template support leave their
			// transport fields unset. A template still at its default is written as null by
			// BLPaymentSystemTemplatesInfo.CreateTransport.
			if (!PaymentSystemTemplatesInfos.IsEmpty())
			{
				if (PaymentSystemTemplatesInfos.ContainsKey(playerDepositApprovedTemplateType))
					transport.playerDepositApprovedEmailTemplate =
						PaymentSystemTemplatesInfos[playerDepositApprovedTemplateType].CreateTransport();
				if (PaymentSystemTemplatesInfos.ContainsKey(playerDepositFailedTemplateType))
					transport.playerDepositFailedEmailTemplate =
						PaymentSystemTemplatesInfos[playerDepositFailedTemplateType].CreateTransport();
				if (PaymentSystemTemplatesInfos.ContainsKey(agentDepositApprovedTemplateType))
					transport.agentDepositApprovedEmailTemplate =
						PaymentSystemTemplatesInfos[agentDepositApprovedTemplateType].CreateTransport();
				if (PaymentSystemTemplatesInfos.ContainsKey(agentDepositFailedTemplateType))
					transport.agentDepositFailedEmailTemplate =
						PaymentSystemTemplatesInfos[agentDepositFailedTemplateType].CreateTransport();
			}
			if (PaymentMeansLimits != null)
				transport.paymentMeansLimits = PaymentMeansLimits.CreateTransport();
			return transport;
		}

		/// <summary>
		/// Gathers template entries according to support. With no deposit support it returns
		/// nothing. Otherwise player-approved is always added, and agent-approved is added when the
		/// AGENTS feature is on. Both failed types need failed-template support, and agent-failed
		/// also needs AGENTS. Example: deposits supported, no AGENTS, failed templates supported
		/// gives two entries, player approved and player failed.
		/// </summary>
		private IDictionary<BLBaseGUID, BLPaymentSystemTemplatesInfo> GetPaymentSystemTemplatesInfo(
			TPaymentSystemSettings transport, IServer server)
		{
			var templatesInfos = new Dictionary<BLBaseGUID, BLPaymentSystemTemplatesInfo>();
			// The empty dictionary makes CreateTransport skip every template field.
			if (!DepositsAreSupported)
				return templatesInfos;
			templatesInfos.Add(playerDepositApprovedTemplateType,
				new BLPaymentSystemTemplatesInfo(transport.playerDepositApprovedEmailTemplate,
					transport.playerDepositApprovedEmailTemplatesList,
					transport.playerDepositApprovedDefaultEmailTemplate, "Player deposit approved"));
			// The AGENTS feature is checked once here and the result is reused for both agent
			// entries.
			var servicesAreSupported = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.AGENTS), server);
			if (servicesAreSupported)
				templatesInfos.Add(agentDepositApprovedTemplateType,
					new BLPaymentSystemTemplatesInfo(transport.agentDepositApprovedEmailTemplate,
						transport.agentDepositApprovedEmailTemplatesList,
						transport.agentDepositApprovedDefaultEmailTemplate, "Agent deposit approved"));
			// Returns before any failed-deposit entry is added, so the approved entries already in
			// the dictionary are kept.
			if (!FailedDepositEmailTemplatesAreSupported)
				return templatesInfos;
			templatesInfos.Add(playerDepositFailedTemplateType,
				new BLPaymentSystemTemplatesInfo(transport.playerDepositFailedEmailTemplate,
					transport.playerDepositFailedEmailTemplatesList,
					transport.playerDepositFailedDefaultEmailTemplate, "Player deposit failed"));
			if (servicesAreSupported)
				templatesInfos.Add(agentDepositFailedTemplateType,
					new BLPaymentSystemTemplatesInfo(transport.agentDepositFailedEmailTemplate,
						transport.agentDepositFailedEmailTemplatesList,
						transport.agentDepositFailedDefaultEmailTemplate, "Agent deposit failed"));
			return templatesInfos;
		}
	}
}
