/*
 * Generic search answer: a message, found items, and a count set apart from the list.
 */
using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class SearchResult<T>
    {
        public string Message { get; set; }
        public List<T> ResultList { get; set; } = new List<T>();
        public int Count { get; set; }
    }
}
