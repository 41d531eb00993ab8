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
        UserLocation GetUserLocation();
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
        void SetEditAdminList(List<AdminInfo> admins, List<string> removeUsers);
        MachineInfoKey GetMcInfo(string mcId);
        List<MachineInfoKey> GetMcInfos(bool myCompanyOnly, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker);
        List<MachineInfoKey> GetMcList(bool enableOnly);
        (List<MachineInfoKey> mcInfos, List<string> fullAccessMcIds) GetAllMcInfosAndFullAccessMcIds(bool enableOnly, bool strokesRefresh);
        List<MachineInfoKey> GetMcInfosForToolMaker();
        List<MachineInfoKey> GetEditMcList();
        void SetEditMcList(List<MachineInfoKey> list);
        List<string> GetEditMcTypeList();
        void SetEditMcTypeList(List<string> list);
        List<string> GetEditToolTypeList();
        void SetEditToolTypeList(List<string> list);
        List<string> GetToolTypeList();
    }
}
