/*
 * Holds the search criteria for the visit statistics report: logins, nicknames, faces, trusted
 * state, session clients, operating systems and IP address, on top of the period-with-time fields
 * from the base filter. GetTransport turns these values into a TVisitStatisticsFilter through
 * TLConverter helpers and the upload-filter mechanism, then hands it to the base InitFilter to
 * finish. The class is serializable and is paged. The attributes on the private fields set where
 * each selector gets its choices.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.VisitStatistics
{
  using Com.Torsatra.ServiceManager.BaseUI;
  using Com.Torsatra.ServiceManager.BizLogic;
  using Com.Torsatra.ServiceManager.Reports.Common;
  using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
  using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
  using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
  using Com.Torsatra.ServiceManager.TransportLayer;

  #region BLVisitStatFilter Class

  [System.Serializable]
  [Paging]
  [ClassVersion("1.11")]
  internal class BLVisitStatFilter : BLRepPeriodWithTimeFilter
  {
    #region Constructors

    protected BLVisitStatFilter(IServer server)
      : base(server)
    {
    }

    /// <summary>
    /// The serialization constructor passes the data straight to the base class, so the period
    /// settings come back when a saved filter is deserialized.
    /// </summary>
    protected BLVisitStatFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
      : base(si, ctx)
    {
    }

    protected BLVisitStatFilter()
    {
    }

    #endregion

    #region Instance Properties

    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(Com.Torsatra.ServiceManager.BaseUI.EditMaskKeys.PlayerLogin)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string> PlayerLogin
    {
      get
      {
        return this.playerLogin;
      }

      set
      {
        this.playerLogin = value;
      }
    }

    [FilterCategory]
    [DisplayText("Nickname")]
    [EditMaskString(Com.Torsatra.ServiceManager.BaseUI.EditMaskKeys.PlayerLogin)]
    [UploadFilterDataText("nicknames")]
    public UploadFilterData<string> NickName
    {
      get
      {
        return this.nickName;
      }

      set
      {
        this.nickName = value;
      }
    }

    [FilterCategory]
    [DisplayText("Face")]
    public FaceFilter Network
    {
      get
      {
        return this.networkNames;
      }

      set
      {
        this.networkNames = value;
      }
    }

    [FilterCategory]
    [DisplayText("Trusted")]
    public TypesSelector Trusted
    {
      get
      {
        return this.trusted;
      }

      set
      {
        this.trusted = value;
      }
    }

    [FilterCategory]
    [DisplayText("Client")]
    public SessionClientSelector SessionClients
    {
      get
      {
        return this.sessionClients;
      }

      set
      {
        this.sessionClients = value;
      }
    }

    [FilterCategory]
    [DisplayText("OS")]
    public ListSelector OperatingSystems
    {
      get
      {
        return this.operatingSystems;
      }

      set
      {
        this.operatingSystems = value;
      }
    }

    [FilterCategory]
    [DisplayText("IP address")]
    [EditMaskString(Com.Torsatra.ServiceManager.BaseUI.EditMaskKeys.IPAddress)]
    [InPlaceValidation]
    public string IpAddress
    {
      get
      {
        return this.ipAddress;
      }

      set
      {
        this.ipAddress = value;
      }
    }

    #endregion

    #region Methods

    public override object GetTransport()
    {
      // Each selector is reduced to the array, nullable bool or string form the transport expects
      // before it is sent.
      TVisitStatisticsFilter filter = new TVisitStatisticsFilter
      {
        faces = TLConverter.PrepareNetworkNamesArray(this.networkNames),
        trusted = TLConverter.PrepareNullableBool(this.trusted),
        sessionClients = TLConverter.PrepareGUIDArray(this.sessionClients),
        operatingSystems = TLConverter.PrepareGUIDArray(this.operatingSystems),
        ipAddress = TLConverter.PrepareString(this.ipAddress)
      };

      // The TPlayerLogin object has to exist before SetUploadFilterData fills it in from the
      // PlayerLogin property.
      filter.login = new TPlayerLogin();
      this.SetUploadFilterData<TPlayerLogin, string>(this.PlayerLogin, filter.login);

      // Nicknames follow the same pattern as logins, each with its own transport object.
      filter.nickName = new TPlayerNickName();
      this.SetUploadFilterData<TPlayerNickName, string>(this.NickName, filter.nickName);

      // InitFilter is the last step and gets the fully populated filter. Any base-level settings
      // are applied on top of the fields set above.
      return this.InitFilter(filter);
    }

    // Private Fields
    private string ipAddress;
    private FaceFilter networkNames;

    /// <summary>
    /// The field-level selector attributes are placed on the private fields, not on the properties
    /// that expose them.
    /// </summary>
    [QueryFilterSelector(QueryFilterTypeKey.Nickname)]
    private UploadFilterData<string> nickName;
    /// <summary>
    /// The operating-system choices come from the named dictionary, and the second argument is
    /// false here but true for trusted.
    /// </summary>
    [DictionarySelector("SYNTH_OPERATING_SYSTEM_TYPE", false)]
    private ListSelector operatingSystems;

    [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
    private UploadFilterData<string> playerLogin;

    /// <summary>
    /// The string passed to the attribute is used as given. Nothing in the attribute's code
    /// explains what it means.
    /// </summary>
    [SessionClientSelector("Has logins via ")]
    private SessionClientSelector sessionClients;

    [DictionarySelector("SYNTH_TRUSTED_NOT_TRUSTED_ANY", true)]
    private TypesSelector trusted;

    #endregion

    #region Overrides of BLFilter<TVisitStatisticsFilter>

    public override string[] GetOrderProperties()
    {
      // ReportPeriodWithTime comes from the base filter and is listed first. The remaining names
      // must match the properties declared here.
      return new string[] { "ReportPeriodWithTime", "PlayerLogin", "NickName", "Network", "Trusted", "SessionClients", "OperatingSystems", "IpAddress" };
    }

    #endregion
  }

  #endregion
}
