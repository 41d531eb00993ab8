using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio
{
    /// <summary>Choice lists for the personal-info inputs, from the entries already registered.</summary>
    public static class PersonalInfosMixIn
    {
        public static IList<string> GetCompanies(this IEnumerable<PersonalInfo> infos) => Names(infos, x => x.Company);

        public static IList<string> GetPlaces(this IEnumerable<PersonalInfo> infos) => Names(infos, x => x.Place);

        /// <summary>The departments registered at info's place.</summary>
        public static IList<string> GetDepartments(this IEnumerable<PersonalInfo> infos, PersonalInfo info)
            => Names(infos.Where(x => x.Place == info.Place), x => x.Department);

        /// <summary>The groups registered in info's place and department.</summary>
        public static IList<string> GetGroups(this IEnumerable<PersonalInfo> infos, PersonalInfo info)
            => Names(infos.Where(x => x.Place == info.Place && x.Department == info.Department), x => x.Group);

        /// <summary>The divisions registered in info's place, department and group.</summary>
        public static IList<string> GetDivisions(this IEnumerable<PersonalInfo> infos, PersonalInfo info)
            => Names(infos.Where(x => x.Place == info.Place && x.Department == info.Department && x.Group == info.Group), x => x.Division);

        private static IList<string> Names(IEnumerable<PersonalInfo> infos, Func<PersonalInfo, string> name)
            => infos.Select(name).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
    }
}
