/*
 * Report row for the winners list. The constructor turns a TWinnersLosersStat record into a
 * resolved player, a game count and four money amounts: bets, payouts, income and rake. Each
 * amount is converted with TLConverter.GetMoney and false as its second argument. The properties
 * show these as read-only columns, and PlayerAccount is the explorer link used when a row is
 * opened. Rake is tied to a feature key.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.WinnersList
{
  using Com.Torsatra.ServiceManager.BaseUI;
  using Com.Torsatra.ServiceManager.BizLogic;
  using Com.Torsatra.ServiceManager.Reports.Base;
  using Com.Torsatra.ServiceManager.Reports.Common;
  using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
  using Com.Torsatra.ServiceManager.Reports.Registrators;
  using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
  using Com.Torsatra.ServiceManager.TransportLayer;

  #region BLStatWinners Class

  [ClassVersion("1.5")]
  internal class BLStatWinners : BLReportBase
  {
    #region Constructors

    public BLStatWinners(TWinnersLosersStat winnersStat, IServer server)
      : base(winnersStat, server)
    {
      // The player can resolve to null. PlayerAccount and Network both check for that.
      this.player = TLConverter.GetPlayer(winnersStat.player, server);
      this.gameCount = winnersStat.gameCount;
      this.bets = TLConverter.GetMoney(winnersStat.bets, false);
      this.payouts = TLConverter.GetMoney(winnersStat.payouts, false);
      // Income is read from the incomeLoss transport field, so the same column holds either a gain
      // or a loss for the player.
      this.income = TLConverter.GetMoney(winnersStat.incomeLoss, false);
      this.rake = TLConverter.GetMoney(winnersStat.rake, false);
    }

    /// <summary>
    /// This constructor leaves every value at its default, including a null player and null Money
    /// references.
    /// </summary>
    protected BLStatWinners()
    {
    }

    #endregion

    #region Instance Properties

    [CommonCategory]
    [DisplayText("Player")]
    [ShowLinkButton]
    public PlayerExplorerLink PlayerAccount
    {
      get
      {
        if (this.player == null)
        {
          return null;
        }

        return new PlayerExplorerLink(this.player, this.player.IdentifyName);
      }
    }

    [DescriptionText("The number of games the player has played for the reporting period")]
    [CommonCategory]
    [DisplayText("Number of played games")]
    public long GameCount
    {
      get
      {
        return this.gameCount;
      }
    }

    [DescriptionText("The number of bets the player has made for the reporting period")]
    [CommonCategory]
    [DisplayText("Bets")]
    [EditMaskString(EditMaskKeys.Money)]
    public Money Bets
    {
      get
      {
        return this.bets;
      }
    }

    [DescriptionText("Player payouts for the reporting period")]
    [CommonCategory]
    [DisplayText("Payouts")]
    [EditMaskString(EditMaskKeys.Money)]
    public Money Payouts
    {
      get
      {
        return this.payouts;
      }
    }

    [DescriptionText("Player income for the reporting period")]
    [CommonCategory]
    [DisplayText("Income")]
    [EditMaskString(EditMaskKeys.Money)]
    public Money Income
    {
      get
      {
        return this.income;
      }
    }

    [CommonCategory]
    [DisplayText("Face")]
    public string Network
    {
      get
      {
        // Network reads the player through the protected Player property, which returns the same
        // field that PlayerAccount uses directly.
        if (this.Player == null)
        {
          return string.Empty;
        }

        return this.Player.Network;
      }
    }

    [CommonCategory]
    [DisplayText("Rake")]
    [Feature(FeatureKeys.RING_GAMES_BASE)]
    public Money Rake
    {
      get
      {
        return this.rake;
      }
    }

    /// <summary>
    /// This exposes the resolved player to derived row types without letting them replace it.
    /// </summary>
    protected BLPlayer Player { get { return this.player; } }
    #endregion

    #region Methods

    public override string GetCaption()
    {
      return "Winners";
    }

    #endregion

    public override string DefaultExplorer
    {
      get
      {
        return "PlayerAccount";
      }
    }

    #region Overrides of BLReportBase
    public override string[] GetOrderProperties()
    {
      // NickName is not part of this report, unlike the visit statistics rows. Rake comes last.
      return new string[] { "PlayerAccount", "Network", "GameCount", "Bets", "Payouts", "Income", "Rake" };
    }
    #endregion

    // Private Fields

    private readonly long gameCount;
    private readonly Money bets;
    private readonly Money payouts;
    private readonly Money income;
    private readonly Money rake;
    private readonly BLPlayer player;
  }

  #endregion
}
