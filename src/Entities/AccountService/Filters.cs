/*
 * Data contracts for account-service calls. The response models carry a token, an OAuth redirect
 * URI, validation results and subscription data. The request models implement IRequestModel and
 * ISupportDump. Each request's Dump writes its members into a StringBuilder supplied by the caller
 * as name=value pairs joined by ¤. Pairs follow the same sequence as their DataMember Order
 * values, with no separator after the last pair. Values are formatted by Dump or DumpMasked
 * extension calls on the member types, and the models hold no other logic.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Elrolor.DataHub.Entities.AccountService.Contracts;
using Elrolor.DataHub.Entities.OAuth;

namespace Elrolor.DataHub.Entities.AccountService.Contracts
{
    /// <summary>
    /// DataMember Order sets the member sequence in serialized output, so renumbering or reusing an
    /// Order value changes the layout that readers expect.
    /// </summary>
    [DataContract]
    public class LoginResponse
    {
        [DataMember(Order = 1)]
        public string Token { get; set; }
    }

    /// <summary>
    /// It has no members, so it serializes as an empty contract.
    /// </summary>
    [DataContract]
	public class LogoffResponse
	{
	}


	[DataContract]
	public class OAuth2Login1Response
	{
	    [DataMember(Order = 1)]
		public string ServerAuthUri
		{
			get;
			set;
		}
	}


	/// <summary>
	/// User, Roles and Privilegies are independent members, and nothing here links a role's RoleId
	/// to a privilege's RoleId. The arrays stay null unless set.
	/// </summary>
	[DataContract]
	public class SubscriptionResponse
	{
	    [DataMember(Order = 1)]
		public SubscriptionUser User { get; set; }

        [DataMember(Order = 2)]
        public SubscriptionRole[] Roles { get; set; }

		[DataMember(Order = 3)]
        public SubscriptionPrivilege[] Privilegies { get; set; }
		
	}

	[DataContract]
    public class ValidateResponse
    {
        [DataMember(Order = 1)]
        public int Status { get; set; }

		[DataMember(Order = 2)]
		public string Description { get; set; }
    }

    /// <summary>
    /// The ids are nullable long, so an id that is not supplied is null rather than 0.
    /// </summary>
    [DataContract]
    public class SubscriptionRole
    {
        [DataMember(Order = 1)]
        public long? RoleId { get; set; }
        [DataMember(Order = 2)]
        public long? UserId { get; set; }
        [DataMember(Order = 3)]
        public string Name { get;  set; }
    }

    [DataContract]
    public class SubscriptionPrivilege
    {
        [DataMember(Order = 1)]
        public long? PrivilegeId { get; set; }

        [DataMember(Order = 2)]
        public long? UserId { get;  set; }

        [DataMember(Order = 3)]
        public long? RoleId { get; set; }

        [DataMember(Order = 4)]
        public long? ProductId { get;  set; }

        [DataMember(Order = 5)]
        public string Code { get;  set; }

        [DataMember(Order = 6)]
        public string Name { get;  set; }
    }

    [DataContract]
    public class SubscriptionUser
    {
        [DataMember(Order = 1)]
        public long? Id { get; set; }

        [DataMember(Order = 2)]
        public string Login { get;  set; }

        [DataMember(Order = 3)]
        public string FullName { get;  set; }

        [DataMember(Order = 4)]
        public string Email { get;  set; }
    }
}

namespace Elrolor.DataHub.Entities.AccountService.Contracts
{
	/// <summary>
	/// DataMember has no Name here, so the serialized element names are the lower-case property
	/// names login and password.
	/// </summary>
	[DataContract]
    public class LoginRequest : IRequestModel, ISupportDump
	{
		[DataMember(Order=1)]
		public string login { get; set;}

		[DataMember(Order=2)]
		public string password { get; set;}

		/// <summary>
		/// Writes login=&lt;value&gt;¤password=&lt;value&gt;, where the password goes through
		/// DumpMasked while the login uses Dump.
		/// </summary>
		public void Dump(StringBuilder outSb)
		{
		outSb.Append("login=");
		this.login.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("password=");
		this.password.DumpMasked(outSb);
		}
		
    }


	[DataContract]
	public class OAuth2Login1Request : IRequestModel, ISupportDump
	{
		[DataMember(Order=1)]
		public string provider { get; set;}

		[DataMember(Order=2)]
		public string state { get; set;}

		public void Dump(StringBuilder outSb)
		{
		outSb.Append("provider=");
		this.provider.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("state=");
		this.state.Dump(outSb);
		}
		
    }


	[DataContract]
	public class OAuth2Login2Request : IRequestModel, ISupportDump
	{
		[DataMember(Order=1)]
		public string provider { get; set;}

		[DataMember(Order=2)]
		public ProviderParams providerParams { get; set;}

		/// <summary>
		/// The cast of providerParams to Dictionary&lt;string, string&gt; makes C# pick the
		/// dictionary overload of Dump for it.
		/// </summary>
		public void Dump(StringBuilder outSb)
		{
		outSb.Append("provider=");
		this.provider.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("providerParams=");
		((Dictionary<string, string>)this.providerParams).Dump(outSb);
		}
		
    }

	[DataContract]
    public class LogoffRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public string token { get; set; }

		/// <summary>
		/// With a single member the output is just token=&lt;value&gt;, with no ¤ separator.
		/// </summary>
		public void Dump(StringBuilder outSb)
		{
		outSb.Append("token=");
		this.token.Dump(outSb);
		}
    }
    /// <summary>
    /// It has the same token-only shape and Dump output as LogoffRequest and ValidateRequest.
    /// </summary>
    [DataContract]
    public class SubscriptionRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public string token { get; set; }
		public void Dump(StringBuilder outSb)
		{
		outSb.Append("token=");
		this.token.Dump(outSb);
		}
    }

    [DataContract]
    public class ValidateRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public string token { get; set; }
		public void Dump(StringBuilder outSb)
		{
		outSb.Append("token=");
		this.token.Dump(outSb);
		}
    }
}
