/*
 * Plugin helpers for operation lists, giving sentinel values for unrefined entries and a join on
 * IOperation sequences.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.Operation.Plugin
{
    public static class IOperationsMixIn
    {
        public static int NotRefinementONum
        {
            get { return int.MinValue; }
        }
        public static string NotRefinementStr
        { get { return "-"; }

        }

        /// <summary>
        /// Every element must actually be an Operation, because Cast throws InvalidCastException
        /// otherwise.
        /// </summary>
        public static List<IOperation> Join(this IEnumerable<IOperation> values)
        {
            return Operations.Join(values.Cast<Operation>()).Cast<IOperation>().ToList();
        }
    }


}
