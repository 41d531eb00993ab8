/*
 * Tags which kind of value a tool field holds, using plain enum members named after System types.
 */
using System;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    public enum ToolValueType
    {
        String, Int, Double, Bool, DateTime
    }
}
