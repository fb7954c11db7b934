/*
 * Represents one game bank adjustment row, built from a TGamePotAdjustment transport object. The
 * constructor resolves the creator login, date, Money amount, optional game owner and face into
 * readonly fields. The properties expose them to the report grid in the order given by
 * GetOrderProperties.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBankAdjustments
{
    [Serializable]
    [ClassVersion("1.3")]
    class BLGameBankAdjustments : BLReportBase
    {
        protected BLGameBankAdjustments()
        { }

        protected BLGameBankAdjustments(TGamePotAdjustment transport, IServer server)
            : base(transport, server)
        {
            // Without a creator the admin name stays null.
            if (transport.creator != null)
                adminName = transport.creator.login;

            changeDate = TLConverterBase.GetDateTime(transport.date);

            amount = TLConverter.GetMoney(transport.amount);

            // A missing owner leaves gameOwner null, which the owner type and name properties turn
            // into null and an empty string.
            if (transport.owner != null)
            {
                gameOwner = new BLGameOwner(transport.owner, server);
            }

            // An empty or null face is shown as General; any other value goes through
            // PrepareString.
            face = String.IsNullOrEmpty(transport.face) ? "General" : TLConverter.PrepareString(transport.face);
        }
        
        readonly string adminName;
        readonly DateTime changeDate;
        readonly Money amount;
        readonly BLGameOwner gameOwner;
        readonly string face;

        [CommonCategory]
        [DisplayText("Admin")]
        public string AdminName
        {
            get { return adminName; }
        }
      
        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime ChangeDate
        {
            get { return changeDate; }
        }

        [CommonCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money Amount
        {
            get { return amount; }
        }

        [CommonCategory]
        [DisplayText("Bank owner type")]
        public ReportsBase.Selectors.TypesSelector OnwerType
        {
            // Null when there is no owner, unlike OnwerName, which falls back to an empty string.
            get { return gameOwner == null ? null : gameOwner.Type; }
        }

        [CommonCategory]
        [DisplayText("Bank owner name")]
        public string OnwerName
        {
            get { return gameOwner == null ? string.Empty : gameOwner.Name; }
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face
        {
            get { return face; }
        }

        public override string GetCaption()
        {
            return "Game Bank Adjustment";
        }

        /// <summary>
        /// Names must match the properties above, including the OnwerType and OnwerName spelling,
        /// so renaming either property means changing this list too.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                 "AdminName", "ChangeDate", "OnwerType", "OnwerName", "Face", "Amount"
            };
        }
    }
}
