/*
 * Parses one result key into a task key, an item key and at most one trailing modifier (' List', '
 * Unlist', ' Exist' or ' No') that IAResult uses to reshape the lookup.
 */
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Common.IA
{
    class IAResultKey
    {
        public string TaskKey { get; set; }
        public string ItemKey { get; set; }
        public bool ResultIsList { get; set; }
        public bool ResultIsUnlist { get; set; }
        public bool ResultIsExist { get; set; }
        public bool ResultIsNo { get; set; }

        public IAResultKey(string key)
        {
            string[] splitKeys;
            // With a dot, everything after the first dot is the item: 'A.b.c' gives task 'A' and
            // item 'b.c'. Otherwise the first space splits the key and is kept, so 'A List' gives
            // item ' List' and still matches the suffix check.
            if (key.Contains('.'))
            {
                splitKeys = key.Split('.');
                TaskKey = splitKeys[0];
                ItemKey = splitKeys.Skip(1).JoinStr(".");
            }
            else
            {
                splitKeys = key.Split(' ');
                TaskKey = splitKeys[0];
                ItemKey = splitKeys.Skip(1).JoinStr(" ");
                if (splitKeys.Length >= 2)
                    ItemKey = " " + ItemKey;
            }
            // Each flag is tested on the unstripped item, and the suffixes exclude each other, so
            // at most one is set and only it is removed; 'A.Blob# Unlist' gives item 'Blob#'.
            ResultIsList = ItemKey.EndsWith(" List");
            ResultIsUnlist = ItemKey.EndsWith(" Unlist");
            ResultIsExist = ItemKey.EndsWith(" Exist");
            ResultIsNo = ItemKey.EndsWith(" No");
            if (ResultIsList)
                ItemKey = ItemKey.Left(ItemKey.Length - 5);
            if (ResultIsUnlist)
                ItemKey = ItemKey.Left(ItemKey.Length - 7);
            if (ResultIsExist)
                ItemKey = ItemKey.Left(ItemKey.Length - 6);
            if (ResultIsNo)
                ItemKey = ItemKey.Left(ItemKey.Length - 3);
        }

        public bool IsMultiValue
        {
            get
            {
                // List and Exist reduce the result to one value and Unlist expands it. Otherwise,
                // including No, the result is multi-valued when the item contains '#'.
                if (ResultIsList)
                    return false;
                if (ResultIsUnlist)
                    return true;
                if (ResultIsExist)
                    return false;

                return ItemKey.Contains("#");
            }
        }
    }
}
