/*
 * Aggregates man-machine elements into one result. The constructor takes raw elements and a total
 * duration. It stores two summed lists: Detail, grouped by the full element key, and Simple,
 * grouped by the key's SimpleGroupingKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.Repository;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    public class ManMachineResult
    {
        public TimeSpan Duration { get; }
        public List<ManMachineElement> Detail { get; }
        public List<ManMachineElement> Simple { get; }

        public ManMachineResult(IEnumerable<ManMachineElement> elements, TimeSpan duration)
        {
            Duration = duration;
            // The elements are materialised once so both groupings read the same list without
            // enumerating the source twice.
            var enumerableElements = elements.ToList();
            Detail = ToGroup(enumerableElements, false);
            Simple = ToGroup(enumerableElements, true);
        }

        /// <summary>
        /// 詳細なのか簡易なのかによってsimpleGroupingKeyの元になるフラグがかわってくるから、、
        /// とりあえずそのためのisSimpleを作った
        /// </summary>
        private List<ManMachineElement> ToGroup(IEnumerable<ManMachineElement> elements, bool isSimple)
        {
            return (isSimple ? elements.GroupBy(x => x.Key.SimpleGroupingKey).Select(x => x.ToList())
                : elements.GroupBy(x => x.Key).Select(x => x.ToList())).Select(items =>
                {
                    // Each group becomes one element with its first item's key and the summed
                    // durations: items of 10, 20 and 30 minutes give one 60-minute element. In
                    // Simple the kept key is the first item's full key, not the grouping key.
                    var fItem = items.First();
                    var sum = items.Sum(x => x.Duration);
                    return new ManMachineElement(fItem.Key, sum);
                }).ToList();
        }
    }

    public class ManMachineElement
    {
        public ManMachineElementKey Key { get; }
        public TimeSpan Duration { get; }
        public ManMachineType ManMachineType { get => Key.ManMachineType; }
        public ManMachineElement(ManMachineElementKey key, TimeSpan duration)
        {
            Key = key;
            Duration = duration;
        }
    }
}
