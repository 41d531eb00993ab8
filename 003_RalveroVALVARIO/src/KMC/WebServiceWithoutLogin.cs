using System;

namespace Ralvero.Valvario.KMC
{
    /// <summary> Calls the server allows without a login (records of the kinds named Public*). </summary>
    public class WebServiceWithoutLogin : WebService
    {
        public WebServiceWithoutLogin() : base(false, false, "", "", default(GalleVio.MachineMajorType), false) { }

        /// <summary> Uses the server named by url when it is a plain http address, else the one of the setting. </summary>
        public void Init(string url) => SetUrl(url);

        /// <summary> Whether the machine has the option (kind PublicKomMicsOptionState, id = machine id). </summary>
        public bool GetKomMicsOptionState(string mcId) => GetPublic<bool?>("PublicKomMicsOptionState", mcId) ?? false;
    }
}
