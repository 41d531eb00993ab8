/*
 * Part of the service interface covering server and login info, PC authentication requests and
 * access levels, terms agreement, and editing of the admin list.
 */
using System.Collections.Generic;
using GalleVio;
using GalleVio.Enums;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        ServerInfo ServerInfo { get; }
        LengthUnitType AccountLengthUnit { get; }
        LoginInfo GetLoginInfo();
        List<PersonalInfo> GetPersonalInfos();
        PcAuthenticationInfo GetPcAuthentication();
        void ResetPcAuthenticationEditFlag();
        void SetAccessLevel(AccessLevelSetInfo info);
        void RequestPcToken(PcAuthenticationRequestInfo info);
        string AuthenticatePc(string pcToken, string pcKey);
        void AuthenticateLv1Pc(string pcKey);
        List<PcAuthenticationRequestInfo> GetEditPcAuthenticationList();
        void AgreeTerms(TermsAgreementInfo info);
        AdminInfo GetEditAdmin();
        void SetEditAdmin(AdminInfo info);
        List<AdminInfo> GetEditAdminList();
        /// <summary>
        /// Takes the admins to keep and, as a separate list, the users to remove.
        /// </summary>
        void SetEditAdminList(List<AdminInfo> admins, List<string> removeUsers);
    }
}
