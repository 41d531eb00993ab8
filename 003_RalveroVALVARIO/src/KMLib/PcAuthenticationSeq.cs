/*
 * Drives PC authentication for a login. It keeps the user's mail addresses, personal details and
 * the PC's stored authentication info, and Execute decides whether a stored key is enough, whether
 * the PC authenticates itself, or whether PcAuthenticationForm must be shown. The stored info is
 * the text "key|loginId", encrypted first with EncryptedKey and then with SecretKey, and the
 * private getters decrypt it in reverse order to read either part. The Get lists read the
 * PersonalInfos that Execute loads before it shows the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.Valvario.KMC;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib
{
    public class PcAuthenticationSeq
    {
        public string LoginId { get; set; } = "";
        public PersonalInfo PersonalInfo { get; } = new PersonalInfo();
        internal string UserMailAdress { get; set; } = "";
        internal string UserMailAdressConfirm { get; set; } = "";
        internal string MsgToAdmin { get; set; } = "";
        internal string PcToken { get; set; } = "";
        private List<PersonalInfo> PersonalInfos { get; set; } = new List<PersonalInfo>();
        public string UserMailAddressLocalPart => MailAddressHelper.GetLocalPart(UserMailAdress);
        public string UserMailAddressDomain => MailAddressHelper.GetDomain(UserMailAdress);
        public string ConfilmUserMailAddressLocalPart => MailAddressHelper.GetLocalPart(UserMailAdressConfirm);
        public string EncryptedPcAuthenticationInfo { get; set; } = "";
        /// <summary>
        /// Starts as a no-op, so the TokenRequest handler wired in Execute can invoke it without a
        /// null check.
        /// </summary>
        public Action RequestAct { get; set; } = () => { };
        
        private static string ResStr(int no) => App.ResStr.Get("PcAuthenticationSeq", no);

        private static string EncryptedKey => "<ENCRYPTION_KEY>";

        private string PcAuthenticationKey => GetPcAuthenticationKey(EncryptedPcAuthenticationInfo);
        /// <summary>
        /// Part 0 of the decrypted "key|loginId" text: stored "K1|user1" gives "K1", and
        /// GetPrevLoginId reads part 1, "user1"; "" is the fallback passed for a missing part.
        /// </summary>
        internal static string GetPcAuthenticationKey(string encryptedPcAuthenticationInfo) 
            => DecryptInfo(encryptedPcAuthenticationInfo).Split('|').ValueOrDefault(0, "");

        private string PrevLoginId => GetPrevLoginId(EncryptedPcAuthenticationInfo);
        internal static string GetPrevLoginId(string encryptedPcAuthenticationInfo)
            => DecryptInfo(encryptedPcAuthenticationInfo).Split('|').ValueOrDefault(1, "");
        private static string DecryptInfo(string encryptedPcAuthenticationInfo)
        {
            // A blank input, or an empty result from the first decryption, yields "", so both
            // getters return "" without attempting the second step.
            if (encryptedPcAuthenticationInfo.IsNullOrWhiteSpace()) return "";
            var decryptedPcAuthenticationInfo = SecretKey.Decrypt(encryptedPcAuthenticationInfo);
            if (decryptedPcAuthenticationInfo.IsNullOrEmpty()) return "";
            return decryptedPcAuthenticationInfo.Decrypto(EncryptedKey);
        }

        public static bool UpdateUserInfo(IPersonalInfo info)
        {
            try
            {
                var pcAuthenticationInfo = App.Service.GetPcAuthentication();
                // Returns true without copying when the server reports no edit. The edit flag is
                // reset only after the copy succeeds, so a failure leaves it set; any exception is
                // recorded through App.SetErr and reported as false.
                if (pcAuthenticationInfo.DataEditedFlag.Not()) return true;
                info.CopyPersonalInfoFrom(pcAuthenticationInfo);
                App.Service.ResetPcAuthenticationEditFlag();
                return true;
            }
            catch(Exception ex)
            {
                App.SetErr(ex);
                return false;
            }
        }

        /// <summary>
        /// Return DialogResult.OK and IsEnded
        /// </summary>
        public
            (bool dialogResultIsOk, bool ended)
            Execute(Form owner)
        {
            var loginInfo = App.Service.GetLoginInfo();
            // A master PC on an internal connection authenticates itself without the form.
            var isPcAuthSelf = loginInfo.IsMaster && loginInfo.IsInternalConnection;
            // A stored key issued to the same login, compared ignoring case, lets the access level
            // be set directly. If Skin.ExceptionResult returns false, an error box is shown only
            // on PCs that do not authenticate themselves, and the flow continues.
            if (LoginId.EqualsIgnoreCase(PrevLoginId) && PcAuthenticationKey.IsNullOrWhiteSpace().Not())
            {
                if (Skin.ExceptionResult(SetAccessLevel2)) return (true, false);
                if (isPcAuthSelf.Not()) App.ShowErrMsgBox();
            }

            // Loaded before either branch so the company, place, department, group and division
            // lists have data.
            PersonalInfos = App.Service.GetPersonalInfos();
            if (isPcAuthSelf)
            {
                if (EncryptedPcAuthenticationInfo.IsNullOrEmpty()) AuthenticatePc();
                else Skin.ExceptionResult(SetAccessLevel2);
                return (true, false);
            }
            var form = new PcAuthenticationForm { Seq = this };
            form.TokenRequest += (s, e) => RequestAct();
            form.ShowDialogAndDispose(owner);
            var dialogResult = form.DialogResult;
            // The second value is true only on this path, where the form was shown.
            return (dialogResult.IsOk(), true);
        }

        public void SetAccessLevel2()
        {
            var pcAuthentication = new AccessLevelSetInfo
            {
                Level = 2,
            };
            App.Service.SetAccessLevel(pcAuthentication);
        }

        internal void AuthenticatePc()
        {
            Validate();
            var pcAuthenticationKey = App.Service.AuthenticatePc(PcToken, WebService.CreatePcKey());
            // Stores "key|LoginId" so that a later Execute with the same login can pass the
            // stored-key check.
            EncryptedPcAuthenticationInfo = SecretKey.Encrypt((pcAuthenticationKey + "|" + LoginId).Encrypto(EncryptedKey));
            SetAccessLevel2();
        }

        internal void RequestPcToken()
        {
            Validate();
            // The mail address is normalized before use and copied into PersonalInfo. The
            // confirmation is compared to the normalized value with an exact, case-sensitive
            // comparison, so it must already match that form.
            UserMailAdress = MailAddressHelper.Validate(UserMailAdress, App.Service.IsMasterId());
            PersonalInfo.UserMailAddress = UserMailAdress;//なおしておく
            PersonalInfo.ValidateAll();
            if (UserMailAdressConfirm.IsNullOrWhiteSpace()) throw new Exception(ResStr(7));
            if (UserMailAdress != UserMailAdressConfirm) throw new Exception(ResStr(8));
            var info = new PcAuthenticationRequestInfo();
            info.UserMailAdress = UserMailAdress;
            info.MsgToAdmin = MsgToAdmin;
            info.PcKey = WebService.CreatePcKey();
            info.CopyPersonalInfoFrom(PersonalInfo);
            App.Service.RequestPcToken(info);
        }
        
        internal void Validate()
        {
        }

        internal IList<string> GetCompanies()
            => PersonalInfos.GetCompanies();
        internal IList<string> GetPlaces()
            => PersonalInfos.GetPlaces();
        internal IList<string> GetDepartments()
            => PersonalInfos.GetDepartments(PersonalInfo);
        internal IList<string> GetGroups()
            => PersonalInfos.GetGroups(PersonalInfo);
        internal IList<string> GetDivisons()
            => PersonalInfos.GetDivisions(PersonalInfo);
    }
}
