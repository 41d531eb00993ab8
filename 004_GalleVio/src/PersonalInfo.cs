/*
 * A person's registration: company, division, place, department, group, name and mail address,
 * each starting as an empty string.
 */
namespace GalleVio
{
    public class PersonalInfo : IPersonalInfo
    {
        public string Company { get; set; } = "";
        public string Division { get; set; } = "";
        public string Place { get; set; } = "";
        public string Department { get; set; } = "";
        public string Group { get; set; } = "";
        public string PersonalName { get; set; } = "";
        public string UserMailAddress { get; set; } = "";

        /// <summary>Unset fields become empty strings.</summary>
        public void ValidateAll()
        {
            // Only these five are reset; Company and Division are not touched, so a null there
            // stays null.
            Place ??= "";
            Department ??= "";
            Group ??= "";
            PersonalName ??= "";
            UserMailAddress ??= "";
        }
    }
}
