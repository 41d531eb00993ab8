using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.Valvario.KMC.Plugin;

namespace Ralvero.Valvario.KMC
{
    // Alarms (kind Alarm), 3D data of parts and machines (Parts3DData, Machine3DData) and welding
    // coefficients (WeldingCoefficient), as the loggers or a data file put them there.
    public partial class WebService
    {
        public SearchResult<Alarm> SearchDwhAlarm(AlarmSearchCondition condition, int limit, int offset) => Search<Alarm>(condition, limit, offset);

        /// <summary> An alarm as the logger's CSV row: machine id first, message and time (yyyyMMdd HHmmss) at 7 and 8. </summary>
        public void AddAlarm(List<string> row) => Put(nameof(Alarm), null, Make<Alarm>(new {
            McId = row[0], Message = row[7], Date = DateTime.ParseExact(row[8], "yyyyMMdd HHmmss", CultureInfo.InvariantCulture),
        }));

        public List<Parts3DData> Get3DPartsDataListByPartsNums(List<string> partsNums) => Find<Parts3DData>(nameof(Parts3DData), new { PartsNums = partsNums });
        public List<Machine3DData> ReadMachine3DDatas(List<string> mcIds) => Find<Machine3DData>(nameof(Machine3DData), new { McIds = mcIds });
        public WeldingCoefficient GetWeldingCoefficientByKey(WeldingCoefficientKey key) => Find<WeldingCoefficient>(nameof(WeldingCoefficient), key).FirstOrDefault();
    }
}
