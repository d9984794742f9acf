/*
 * Static converters for XAML bindings turn entity ids, enum values and byte counts into display
 * text. Id lookups go through the shared ViewModelBase.MainModelS and fall back to a label with
 * the raw id when that model is null or has no such entity, so a binding always gets a string.
 * Enum converters map each known value to a fixed label, and any other value to "-".
 */
using System.Collections.Generic;
using Avalonia.Data.Converters;
using CupManagerApp.ViewModels;
using CupObjects;

namespace CupManagerApp;

public static class CupConverter
{
    public static FuncValueConverter<int, string> UserIDToUsername { get; } = new (
        (int id) =>
        {
            // Id 0 gives an empty string, so an unset user shows nothing instead of a fallback
            // label.
            if (id == 0) return "";
            User? user = ViewModelBase.MainModelS?.GetUser(id);
            if (user != null) return user.Username;
            return "Benutzer " + id;
        });
    public static FuncValueConverter<int?, bool> IntNullableToBool { get; } = new (
        (int? value) =>
        {
            // Used together with IntNullableToNotBool as inverse flags, so one nullable id can
            // show one control and hide another.
            return value != null;
        });
    public static FuncValueConverter<int?, bool> IntNullableToNotBool { get; } = new(
        (int? value) =>
        {
            return value == null;
        });
    public static FuncValueConverter<int, string> AgeClassIDToName { get; } = new (
        (int id) =>
        {
            AgeClass? ageClass = ViewModelBase.MainModelS?.GetAgeClass(id);
            if (ageClass != null) return ageClass.Name;
            return "Altersklasse " + id;
        });
    public static FuncValueConverter<int, string> CustomerIDToName { get; } = new (
        (int id) =>
        {
            Customer? customer = ViewModelBase.MainModelS?.GetCustomer(id);
            if (customer != null) return customer.Name;
            return "Kunde " + id;
        });
    public static FuncValueConverter<List<int>, string> GroupsToNames { get; } = new(
        (list) =>
        {
            string ret = "";
            if (list != null)
                foreach (var id in list)
                {
                    UserGroup? item = ViewModelBase.MainModelS?.GetUserGroup(id);
                    // Ids with no matching group are skipped. The separator is added only after a
                    // first name exists, so for ids [3, 7] where only 7 resolves to "B", the
                    // result is "B", not ", B".
                    if (item != null) ret += (ret != "" ? ", " : "") + item.Name;
                }
            return ret;

        });
    public static FuncValueConverter<GenderTypes, string> GenderToString { get; } = new(
        (g) =>
        {
            switch (g)
            {
                case GenderTypes.GenderMale: return "männlich";
                case GenderTypes.GenderFemale: return "weiblich";
                case GenderTypes.GenderDiverse: return "divers";
                default: return "-";
            }
        });
    public static FuncValueConverter<CompetitionTypes, string> CompetitionTypeToString { get; } = new(
        (g) =>
        {
            switch (g)
            {
                case CompetitionTypes.CompTypePoints: return "Punkte";
                case CompetitionTypes.CompTypeTime: return "Zeit";
                case CompetitionTypes.CompTypeHighestValue: return "Höchster Wert";
                case CompetitionTypes.CompTypeHighestValueRelation: return "Höchster Wert im Verhältnis";
                default: return "-";
            }
        });
    public static FuncValueConverter<long, string> BytesToString { get; } = new(
        (g) =>
        {
            double bytes = (double)g;
            string ret = "";
            // The trailing .0 turns the final multiply into double, so the TB threshold cannot
            // overflow int. Comparisons are strict, so 1024 stays "1024 B" while 1536 becomes "1.5
            // KB".
            if (bytes > 1024 * 1024 * 1024 * 1024.0)
                ret = (bytes / (1024 * 1024 * 1024 * 1024.0)).ToString("F1") + " TB";
            else if (bytes > 1024 * 1024 * 1024.0)
                ret = (bytes / (1024 * 1024 * 1024.0)).ToString("F1") + " GB";
            else if (bytes > 1024 * 1024.0)
                ret = (bytes / (1024 * 1024.0)).ToString("F1") + " MB";
            else if (bytes > 1024.0)
                ret = (bytes / (1024.0)).ToString("F1") + " KB";
            else
                ret = bytes + " B";
            return ret;
        });
}
