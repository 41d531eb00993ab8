/*
 * One accident record: machine id, occurrence, request and update times, attached documents and
 * the mail request. Equality compares the full JSON serialization of both objects, while the hash
 * uses only Id. Two equal records share one JSON and so one Id, which keeps them hashing alike.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.McAccidentStatus2
{
    public class McAccident2Info
    {
        public DateTimeOffset UpdatedDate { get; set; }
        public string McId { get; set; }
        public DateTimeOffset OccuredDate { get; set; }
        public string Id { get; set; }
        public DateTimeOffset RequestedDate { get; set; }
        public McAccident2Docs Docs { get; set; } = new McAccident2Docs();
        public McAccident2Request Request { get; set; } = new McAccident2Request();

        /// <summary>Equal when every value is (the same accident read twice from the server).</summary>
        public override bool Equals(object obj) =>
            obj is McAccident2Info other && Newtonsoft.Json.JsonConvert.SerializeObject(this) == Newtonsoft.Json.JsonConvert.SerializeObject(other);

        /// <summary>
        /// A null Id hashes to 0.
        /// </summary>
        public override int GetHashCode() => Id?.GetHashCode() ?? 0;
    }
}
