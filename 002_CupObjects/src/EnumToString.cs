/*
 * Turns a gender value into its German display word; Unset and any unnamed number give an empty
 * string, while aliases such as GenderMale share a value and map the same way.
 */
namespace CupObjects
{
    public static class EnumToString
    {
        public static string GenderTypeToString(GenderTypes g)
        {
            switch (g)
            {
                case GenderTypes.Male:
                    return "männlich";
                case GenderTypes.Female:
                    return "weiblich";
                case GenderTypes.Diverse:
                    return "divers";
                default:
                    return "";
            }
        }
    }
}
