/*
 * Builds the Amount column of a tournament action row from one transport record. The constructor
 * takes absolute values of the cash, bonus, tournament-money and combined ticket amounts.
 * GetAmount then builds the display text once and fills the list of summable values. If every
 * amount is zero, exactly one entry is shown, chosen by registration type and prize-ticket flag.
 * Otherwise each nonzero amount is joined with " + ". Sorting compares the four amounts in a fixed
 * order, then the prize flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;

/// <summary>
/// Instances are immutable after construction: text and values are both produced inside the
/// constructor.
/// </summary>
internal class TournamentActionAmount : ISummableValuesContainer, IComparable<TournamentActionAmount>, IComparable
{
    private const string BM = "BM";
    private const string TM = "TM";
    private const string BY_TICKET = "by ticket";

    private readonly IFormatProvider formatProvider;
    private readonly BLConstants constants;
    private readonly List<ISummableValue> values;
    private readonly Money cashAmount;
    private readonly Money tournamentMoneyAmount;
    private readonly Money bonusAmount;
    private readonly Money tournamentTicketAmount;
    private readonly bool wasPrizeTicket;
    private readonly string text;

    /// <summary>
    /// A read-only view over the list that GetAmount fills; nothing adds to it after construction.
    /// </summary>
    public IReadOnlyList<ISummableValue> Values => values.AsReadOnly();

    public TournamentActionAmount(TTournamentAction transport, IServer server)
    {
        var blsessionData = SessionDataCache.Instance[server];
        formatProvider = blsessionData.ServerFormatProvider;
        constants = blsessionData.Constants;
        values = new List<ISummableValue>();
        // Abs means a debit and a credit of the same size read alike, for example -50 and 50 both
        // become 50.
        cashAmount = TLConverter.GetMoney(transport.cashAmount, isWPNId: false).Abs();
        bonusAmount = TLConverter.GetMoney(transport.bonusAmount, isWPNId: false).Abs();
        tournamentMoneyAmount = TLConverter.GetMoney(transport.tournamentMoneyAmount, isWPNId: false).Abs();
        // The three ticket fields are summed before Abs, so 10 and -3 give 7, not 13.
        tournamentTicketAmount = (TLConverter.GetMoney(transport.ticketAmount, isWPNId: false) + TLConverter.GetMoney(transport.tmTicketAmount, isWPNId: false) + TLConverter.GetMoney(transport.liveTicketAmount, isWPNId: false)).Abs();
        // A missing flag counts as false.
        wasPrizeTicket = transport.wasPrizeTicket ?? false;
        // GetAmount must run last, because it reads every amount field above and the constants,
        // and it adds to values.
        text = GetAmount(transport);
    }

    private string GetAmount(TTournamentAction transport)
    {
        // Each key is the label written after its amount; cash uses an empty label and the pocket
        // type Cash.
        var moneys = new Dictionary<string, Money>
        {
            { string.Empty, cashAmount },
            { "BM", bonusAmount },
            { "TM", tournamentMoneyAmount },
            { "by ticket", tournamentTicketAmount }
        };
        // All four amounts are zero: only one part is shown, so the row still has a value to sum.
        if (moneys.Values.All((Money money) => money.Value == 0m))
        {
            BLBaseGUID ticket = constants.TournamentRegistrationTypes.Ticket;
            BLBaseGUID registrationType = TLConverterBase.GetBaseGUID(transport.registrationType);
            // A ticket registration shows the zero ticket amount labelled "by ticket" and counts
            // one ticket instead of money.
            if (ticket.Equals(registrationType))
            {
                values.Add(new SummableValue(SummableValueType.Ticket, 1));
                return FormatMoney(tournamentTicketAmount, "by ticket");
            }

            if (wasPrizeTicket)
            {
                values.Add(new SummableValue(SummableValueType.Ticket, 1));
                return FormatMoney(tournamentTicketAmount, "by ticket");
            }

            // Otherwise a zero cash value is added, so values is never empty.
            values.Add(GetValue(cashAmount, PocketType.Cash));
            return FormatMoney(cashAmount, string.Empty);
        }

        var stringBuilder = new StringBuilder();
        foreach (var item in moneys)
        {
            string key = item.Key;
            Money value = item.Value;
            // Zero parts are skipped, so cash 100 and bonus 0 with TM 20 yields two parts joined
            // by " + ".
            if (!(value.Value == 0m))
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(" + ");
                }

                // A ticket part counts as one ticket whatever its money value. Other parts are
                // re-wrapped with the pocket for their key.
                values.Add(((key == "by ticket") ? new SummableValue(SummableValueType.Ticket, 1) : GetValue(value, GetPocketId(key))));
                stringBuilder.Append(FormatMoney(value, key));
            }
        }

        // A prize ticket with a zero ticket amount still adds a ticket count and a "by ticket"
        // part to the text.
        if (wasPrizeTicket && tournamentTicketAmount.Value == 0m)
        {
            values.Add(new SummableValue(SummableValueType.Ticket, 1));
            stringBuilder.Append(FormatMoney(tournamentTicketAmount, "by ticket"));
        }

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Maps a dictionary key to its pocket; "by ticket" and any other key give null.
    /// </summary>
    private static PocketType? GetPocketId(string type)
    {
        return type switch
        {
            "" => PocketType.Cash, 
            "BM" => PocketType.Bonus, 
            "TM" => PocketType.Tm, 
            _ => null, 
        };
    }

    /// <summary>
    /// Keeps the value and wallet but sets the pocket, so summing can tell cash, bonus and
    /// tournament money apart.
    /// </summary>
    private static Money GetValue(Money money, PocketType? pocket)
    {
        return new Money(money.Value, money.Wallet, pocket, false);
    }

    /// <summary>
    /// Formats as the amount, a space, then the label, using the server's format provider; a cash
    /// part therefore ends with a space.
    /// </summary>
    private string FormatMoney(Money value, string type)
    {
        return string.Format(formatProvider, "{0} {1}", new object[2] { value, type });
    }

    /// <summary>
    /// Returns the text built once in the constructor; it is never recomputed.
    /// </summary>
    public override string ToString()
    {
        return text;
    }

    /// <summary>
    /// Compares cash, then bonus, then tournament money, then ticket amount, and the first nonzero
    /// result decides. For example, equal cash and bonus 5 against 10 sorts before. With all four
    /// equal, false sorts before true for the prize flag.
    /// </summary>
    public int CompareTo(TournamentActionAmount other)
    {
        (ISummableValue, ISummableValue)[] amountPairs = new (ISummableValue, ISummableValue)[4]
        {
            (cashAmount, other.cashAmount),
            (bonusAmount, other.bonusAmount),
            (tournamentMoneyAmount, other.tournamentMoneyAmount),
            (tournamentTicketAmount, other.tournamentTicketAmount)
        };
        foreach (var (left, right) in amountPairs)
        {
            int comparison = ((IComparable)left).CompareTo(right);
            if (comparison != 0)
            {
                return comparison;
            }
        }

        return wasPrizeTicket.CompareTo(other.wasPrizeTicket);
    }

    /// <summary>
    /// The argument is cast to TournamentActionAmount, so any other type throws
    /// InvalidCastException.
    /// </summary>
    public int CompareTo(object other)
    {
        return CompareTo((TournamentActionAmount)other);
    }
}
