/*
 * Lets a type expose a base Type through a read-only BaseType property.
 */
using System;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public interface IUseBaseColumnType
    {
        Type BaseType { get; }
    }

}
