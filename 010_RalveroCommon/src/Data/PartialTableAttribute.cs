/*
 * Attribute whose Name CsCode reads from source text as a partial table.
 */
using System;

namespace Ralvero.Common.Data {
	public class PartialTableAttribute : Attribute
	{
		public string Name { get; set; }
	}
}
