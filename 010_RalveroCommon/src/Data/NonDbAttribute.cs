using System;

namespace Ralvero.Common.Data {
    /// <summary>Marks a property that is not a database column.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class NonDbAttribute : Attribute {
    }
}
