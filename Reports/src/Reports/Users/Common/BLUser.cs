/*
 * Holds a user built from either an agent-info or a user transport, keeps LongName and
 * UserTypeString in step with their source fields through the setters, and turns the user back
 * into a TUser. The agent and player checks compare the type against the server's cached session
 * constants, so a server must be set before those properties or the user-type setter run.
 */
#nullable enable

using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	public class BLUser : BLBaseSMObject, ICloneable<BLUser>,
		ITransportable<TUser>
	{
		private string name = null!;
		private string? @alias;
		private string? fullName = null!;
		private string? nickName;

		private BLBaseGUID userType = null!;
		private string userTypeString = null!;
		private string longName = null!;

		private DateTime regDate;
		private readonly BLBaseGUID status = null!;

		private int? shortId;
		private readonly string? face;

		public BLUser(IServer server) : base(server)
		{
		}

		/// <summary>
		/// An agent's full name is first and last name joined by a space, so when both are empty
		/// the result is a single space, which counts as blank and leaves LongName equal to the
		/// login. The type is always the Agent constant; registration date and short id keep their
		/// defaults.
		/// </summary>
		public BLUser(TAgentInfo transport, IServer server) : base(transport, server)
		{
			name = transport.login;
			fullName = transport.firstName + " " + transport.lastName;
			UpdateLongName();

			userType = GetUserTypes(server).Agent;
			UpdateUserType();

			status = TLConverterBase.GetBaseGUID(transport.status);

			face = transport.network;
		}

		public BLUser(TUser transport, IServer server) : base(transport, server)
		{
			name = transport.login!;
			alias = transport.alias;
			fullName = transport.fullName;
			nickName = transport.nickName;
			UpdateLongName();

			regDate = TLConverterBase.GetDateTime(transport.regDate);
			userType = new BLBaseGUID(transport.type!);
			UpdateUserType();

			status = TLConverterBase.GetBaseGUID(transport.status!);
			shortId = transport.shortId;

			face = transport.face;
		}

		private static BLUserTypes GetUserTypes(IServer server)
			=> SessionDataCache.Instance[server].Constants.UserTypes;

		/// <summary>
		/// Looks up the display text for the current type in the DYID_USER_TYPE dictionary of this
		/// user's server; it runs whenever the type changes.
		/// </summary>
		private void UpdateUserType()
		{
			userTypeString = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE",
					Server)[userType];
		}

		/// <summary>
		/// Example: name abc with full name Abc Def gives abc (Abc Def); a null, empty or
		/// whitespace full name gives just abc.
		/// </summary>
		private void UpdateLongName()
		{
			longName = string.IsNullOrWhiteSpace(fullName)
				? name
				: name + " (" + fullName + ")";
		}

		public DateTime RegDate => regDate;

		public string Name
		{
			get => name;
			set
			{
				name = value;
				UpdateLongName();
			}
		}

		public string? FullName
		{
			get => fullName;
			set
			{
				fullName = value;
				UpdateLongName();
			}
		}

		public string LongName => longName;

		public string? Alias
		{
			get => alias;
			set => alias = value;
		}

		public BLBaseGUID UserType
		{
			get => userType;
			set
			{
				userType = value;
				UpdateUserType();
			}
		}

		public string UserTypeString => userTypeString;

		public bool IsAgent => userType.Equals(GetUserTypes(Server).Agent);
		public bool IsPlayer => userType.Equals(GetUserTypes(Server).Player);

		public int? ShortId => shortId;

		public string? NickName
		{
			get => nickName;
			set
			{
				nickName = value;
				UpdateLongName();
			}
		}

		new public BLUser Clone() //same as ICloneable<BLUser>
		{
			// Fields are assigned directly rather than through the setters, so the cached type
			// string and long name are copied without another dictionary lookup or rebuild.
			BLUser user = new BLUser(Server)
			{
				Guid = new BLGUID(Guid),
				userType = new BLBaseGUID(userType),
				userTypeString = userTypeString,
				regDate = new DateTime(regDate.Ticks),
				name = name,
				fullName = fullName,
				longName = longName,
				shortId = shortId
			};
			return user;
		}

		public TUser CreateTransport()
		{
			TUser transport = new TUser
			{
				login = name,
				fullName = fullName,
				guid = Guid.GetGuid()
			};

			transport.type = TLConverter.PrepareGuid(userType);
			transport.status = TLConverter.PrepareGuid(status);
			transport.shortId = shortId;
			return transport;
		}

		public BLBaseGUID Status => status;

		public string? Face => face;
	}
}
