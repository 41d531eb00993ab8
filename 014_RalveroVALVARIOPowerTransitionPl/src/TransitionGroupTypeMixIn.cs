/*
 * Lists the transition group types from the coarsest to the finest, and maps each type to the
 * single next finer one. FACTORY maps to BUILDING, BUILDING to LINE, LINE to MC, and MC to
 * OPE_TYPE. OPE_TYPE, or any other value, gets an empty list.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.Plugin;

namespace Ralvero.VALVARIO.PowerTransitionPlugin {
    public static class TransitionGroupTypeMixIn {
        public static List<Ralvero.VALVARIO.KMVL.TransitionGroupType> GetAll() =>
            new List<KMVL.TransitionGroupType> { KMVL.TransitionGroupType.FACTORY, KMVL.TransitionGroupType.BUILDING, KMVL.TransitionGroupType.LINE, KMVL.TransitionGroupType.MC, KMVL.TransitionGroupType.OPE_TYPE, };
        /// <summary>
        /// The result is a fresh list on each call, holding at most one type.
        /// </summary>
        public static List<KMVL.TransitionGroupType> ChildTypes(this Ralvero.VALVARIO.KMVL.TransitionGroupType type) =>
            type == KMVL.TransitionGroupType.FACTORY ? List.New(KMVL.TransitionGroupType.BUILDING) :
            type == KMVL.TransitionGroupType.BUILDING ? List.New(KMVL.TransitionGroupType.LINE) :
            type == KMVL.TransitionGroupType.LINE ? List.New(KMVL.TransitionGroupType.MC) :
            type == KMVL.TransitionGroupType.MC ? List.New(KMVL.TransitionGroupType.OPE_TYPE) :
            new List<KMVL.TransitionGroupType>();
    }
}
