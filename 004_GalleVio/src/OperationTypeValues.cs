using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib;

namespace GalleVio
{
    /// <summary>A value per operation type; a type with no entry counts 0.</summary>
    public class OperationTypeValues : Dictionary<OperationType, double>
    {
        public double GetValue(OperationType type) => TryGetValue(type, out var value) ? value : 0;
    }
}
