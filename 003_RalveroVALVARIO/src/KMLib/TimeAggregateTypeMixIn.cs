/*
 * Lists the time aggregate kinds and gives each a graph colour and a display name from the "Enum"
 * resource table.
 */
using System.Collections.Generic;
using System.Drawing;

using Ralvero.Common.Data;




namespace Ralvero.VALVARIO.KMLib;

public static class TimeAggregateTypeMixIn
{
    public static List<TimeAggregateType> GetAll() => EnumMixIn.GetAll<TimeAggregateType>();

    /// <summary>
    /// Kinds other than Cut and NotCut fall back to white here and to an empty name below.
    /// </summary>
    public static Color GraphColor(this TimeAggregateType type) => type switch
    {
        TimeAggregateType.Cut => Color.DodgerBlue,
        TimeAggregateType.NotCut => Color.DarkOrange,
        _ => Color.White,
    };

    public static string Name(this TimeAggregateType type) => type switch
    {
        TimeAggregateType.Cut => ResStr(115),
        TimeAggregateType.NotCut => ResStr(116),
        _ => "",
    };

    private static string ResStr(int no) => App.ResStr.Get("Enum", no);



}
