/*
 * Opens the percents form, loads the current parameters asynchronously and sends them back when
 * the form saves. It has two modes. Without an affiliate id it edits the defaults; with one it
 * edits that affiliate's own percents. Call opens the form and then requests the parameters. The
 * load callback splits the results into a money list and a percent list, kept in fields. Save
 * sends those same lists, so they hold data only after a successful load. Results reach the form
 * only through the bean's OnLoad and OnSave callbacks.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	internal class ChangeAffiliatePercentsActionLogic<T> where T : BLBaseRevenuePercents
	{
		private readonly IServer server;

		private readonly BLBaseGUID affiliateId;

		private readonly ChangePercentsBean percentsBean;

		private readonly string caption;

		private readonly bool defaultPercents;

		private ICollection<BLAffiliateMoneyParameter> moneyParameters;

		private ICollection<BLAffiliatePercentParameter> percentParameters;

		/// <summary>
		/// The default mode: an empty BLBaseGUID stands for the affiliate id, and the bean's Save
		/// callback is wired to this instance.
		/// </summary>
		public ChangeAffiliatePercentsActionLogic(IServer server, string caption)
		{
			this.server = server;
			this.caption = caption;
			defaultPercents = true;
			affiliateId = new BLBaseGUID();
			percentsBean = new ChangePercentsBean
			{
				Save = Save
			};
		}

		public ChangeAffiliatePercentsActionLogic(IServer server, BLBaseGUID affiliateId, string caption)
			: this(server, caption)
		{
			// Runs after the chained constructor, so it replaces the empty id and turns default
			// mode off.
			this.affiliateId = affiliateId;
			defaultPercents = false;
		}

		public void Call()
		{
			ChangePercentsBean changePercentsBean = percentsBean;
			// The bean is told which kind of percents it shows: Default in default mode,
			// AffPercents otherwise.
			changePercentsBean.SelectedPercentsType = ((!defaultPercents) ? ChangePercentsBean.PercentsType.AffPercents : ChangePercentsBean.PercentsType.Default);
			percentsBean.ValueMask = LocalValidityMasks.Currency;
			System.Windows.Forms.Control control = new PercentsForm(percentsBean);
			control.Text = caption;
			control.Show();
			// The filter carries one id and the same mode flag as this logic.
			BLAffPercentsFilter bLAffPercentsFilter = new BLAffPercentsFilter(new BLGUIDList(affiliateId), defaultPercents);
			// The two types listed match the two branches of the load callback.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_W_MASTER_PERCENT, server, new object[1] { bLAffPercentsFilter.GetTransport() }, new Type[2]
			{
				typeof(BLAffiliatePercentParameter),
				typeof(BLAffiliateMoneyParameter)
			}, UpdateGUIAgterPercentsLoading);
		}

		private void UpdateGUIAgterPercentsLoading(object sender, AsyncCallEventArgs eventArgs)
		{
			// When the load fails the lists are left unchanged, but OnLoad still runs with false.
			if (eventArgs.IsLoaded)
			{
				List<IAffiliatePercentParameter> list = new List<IAffiliatePercentParameter>();
				percentParameters = new List<BLAffiliatePercentParameter>();
				moneyParameters = new List<BLAffiliateMoneyParameter>();
				foreach (object item in eventArgs.Objects)
				{
					IAffiliatePercentParameter affiliatePercentParameter = (IAffiliatePercentParameter)item;
					list.Add(affiliatePercentParameter);
					if (item is BLAffiliatePercentParameter)
					{
						// The form's read-only list holds these same objects, so changes made to
						// them through Percents are what Save sends.
						percentParameters.Add((BLAffiliatePercentParameter)(object)affiliatePercentParameter);
					}
					else
					{
						if (!(affiliatePercentParameter is BLAffiliateMoneyParameter))
						{
							// Any result that is neither parameter type stops the split with an
							// exception.
							throw new TorsatraException("Unsupported type: " + affiliatePercentParameter.GetType());
						}
						moneyParameters.Add((BLAffiliateMoneyParameter)(object)affiliatePercentParameter);
					}
				}
				percentsBean.Percents = list.AsReadOnly();
			}
			if (percentsBean.OnLoad != null)
			{
				percentsBean.OnLoad(eventArgs.IsLoaded);
			}
		}

		private void Save()
		{
			bool forExistWM;
			bool forDefault;
			// In default mode ByDefault picks the target: true gives forDefault=true and
			// forExistWM=false, and false gives the reverse. Affiliate mode sets both to false.
			if (defaultPercents)
			{
				bool byDefault = percentsBean.ByDefault;
				forExistWM = !byDefault;
				forDefault = byDefault;
			}
			else
			{
				forExistWM = false;
				forDefault = false;
			}
			BLSetWMasterPercentArgs bLSetWMasterPercentArgs = new BLSetWMasterPercentArgs(forDefault, forExistWM, affiliateId, moneyParameters, percentParameters);
			// The reply is read as type T, so BLAffPercents or BLDefaultAffiliatePercents
			// depending on the caller.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_W_MASTER_PERCENT, server, new object[1] { bLSetWMasterPercentArgs.CreateTransport() }, typeof(T), SaveCompleted);
		}

		private void SaveCompleted(object sender, AsyncCallEventArgs args)
		{
			if (percentsBean.OnSave != null)
			{
				percentsBean.OnSave(args.IsLoaded);
			}
		}
	}
}
