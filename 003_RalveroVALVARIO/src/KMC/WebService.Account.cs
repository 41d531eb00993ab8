using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.Enums;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.Valvario.KMC
{
    // The login account (kind Account, id = login id: Password, IsMaster, IsInternalConnection,
    // LengthUnit, Company, FullAccessMcIds ...), the server's info (ServerInfo, id ""), PC
    // authentication (PcAuthenticationRequest and PcAuthentication, id = PC key), admins (AdminInfo,
    // id = user).
    public partial class WebService
    {
        /// <summary> The server's settings (record ServerInfo ""), with what the account may see: machines of its company (all for a master), maker flags of its record. </summary>
        public ServerInfo ServerInfo
        {
            get
            {
                var info = Get<ServerInfo>(nameof(ServerInfo), "") ?? new ServerInfo();
                info.AccessableMcExists = GetMcInfos(!IsMasterId(), false, false, false).Any();
                info.IsMachineMaker = Account.Value<bool?>("IsMachineMaker") ?? false;
                info.IsToolMaker = Account.Value<bool?>("IsToolMaker") ?? false;
                return info;
            }
        }

        public LengthUnitType AccountLengthUnit => Account["LengthUnit"]?.ToObject<LengthUnitType>() ?? default(LengthUnitType);

        public LoginInfo GetLoginInfo() => Account.ToObject<LoginInfo>();

        public List<PersonalInfo> GetPersonalInfos() => Find<PersonalInfo>(nameof(PersonalInfo));

        public PcAuthenticationInfo GetPcAuthentication() =>
            Get<PcAuthenticationInfo>("PcAuthentication", CreatePcKey()) ?? throw new WebServiceException("NotFound", "This PC is not authenticated.");

        public void ResetPcAuthenticationEditFlag()
        {
            var info = GetPcAuthentication();
            info.DataEditedFlag = false;
            Put("PcAuthentication", CreatePcKey(), info);
        }

        /// <summary> Raises the session's access level; level 2 only on a PC authenticated before. </summary>
        public void SetAccessLevel(AccessLevelSetInfo info)
        {
            if (info.Level >= 2 && Get<object>("PcAuthentication", CreatePcKey()) == null)
                throw new WebServiceException("NotAuthenticated", "This PC is not authenticated.");
            Put("AccessLevel", OperationUserName, info);
        }

        /// <summary> Files the request; the server gives it a token, which an admin reads from the request list and hands to the user. </summary>
        public void RequestPcToken(PcAuthenticationRequestInfo info)
        {
            Put("PcAuthenticationRequest", info.PcKey, info);
            NewToken("PcAuthenticationRequest", info.PcKey, "Token");
        }

        /// <summary>
        /// Checks the token of the PC's request (a master account on an internal connection needs
        /// none) and returns the PC's new authentication key.
        /// </summary>
        public string AuthenticatePc(string pcToken, string pcKey)
        {
            var self = GetLoginInfo() is { IsMaster: true, IsInternalConnection: true };
            if (!self && !Check("PcAuthenticationRequest", pcKey, "Token", pcToken)) throw new WebServiceException("InvalidToken", "The PC token is wrong.");
            var request = Get<PcAuthenticationRequestInfo>("PcAuthenticationRequest", pcKey);
            var info = new PcAuthenticationInfo();
            if (request != null) info.CopyPersonalInfoFrom(request); // the requester's personal info
            Put("PcAuthentication", pcKey, info);
            NewToken("PcAuthentication", pcKey, "Key");
            Delete("PcAuthenticationRequest", pcKey);
            return Get<Newtonsoft.Json.Linq.JObject>("PcAuthentication", pcKey).Value<string>("Key");
        }

        /// <summary> Level 1 (a master's own PC): authenticated without a token. </summary>
        public void AuthenticateLv1Pc(string pcKey)
        {
            if (!IsMasterId()) throw new WebServiceException("NotMaster", "Only a master account authenticates a PC without a token.");
            Put("PcAuthentication", pcKey, new PcAuthenticationInfo());
        }

        public List<PcAuthenticationRequestInfo> GetEditPcAuthenticationList() => Find<PcAuthenticationRequestInfo>("PcAuthenticationRequest");

        public void AgreeTerms(TermsAgreementInfo info) => Put(nameof(TermsAgreementInfo), OperationUserName, info);

        public AdminInfo GetEditAdmin() => Get<AdminInfo>(nameof(AdminInfo), OperationUserName) ?? new AdminInfo { OperationUser = OperationUserName };
        public void SetEditAdmin(AdminInfo info) => Put(nameof(AdminInfo), OperationUserName, info);
        public List<AdminInfo> GetEditAdminList() => Find<AdminInfo>(nameof(AdminInfo));

        public void SetEditAdminList(List<AdminInfo> admins, List<string> removeUsers)
        {
            removeUsers.ForEach(x => Delete(nameof(AdminInfo), x));
            admins.ForEach(x => Put(nameof(AdminInfo), x.OperationUser, x));
        }
    }
}
