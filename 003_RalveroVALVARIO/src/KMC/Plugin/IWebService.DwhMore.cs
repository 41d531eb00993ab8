/*
 * Further service calls: an alarm search with paging, adding an alarm given as a list of strings,
 * 3D part and machine data fetched by lists of keys, and a welding coefficient fetched by key.
 */
using System.Collections.Generic;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        SearchResult<Alarm> SearchDwhAlarm(AlarmSearchCondition condition, int limit, int offset);
        void AddAlarm(List<string> row);
        List<Parts3DData> Get3DPartsDataListByPartsNums(List<string> partsNums);
        List<Machine3DData> ReadMachine3DDatas(List<string> mcIds);
        WeldingCoefficient GetWeldingCoefficientByKey(WeldingCoefficientKey key);
    }
}
