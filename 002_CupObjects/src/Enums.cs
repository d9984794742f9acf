/*
 * Defines the numeric codes for object kinds, gender, competition and step rules, change actions,
 * and bit-flag rights. Several enums give one value more than one name, and those names behave
 * identically because only the number is compared.
 */
namespace CupObjects
{
    public enum CupObjectTypes
    {
        /// <summary>
        /// Numbered from 1 in declaration order, so Customer is 15 and inserting a member shifts
        /// every later number; 0 has no name.
        /// </summary>
        AgeClass = 1, ChangeLog, Club, Competition, CompetitionEvaluation, CompetitionGroup, CompetitionGroupResult,
        CompetitionMember, CompetitionResult, CompetitionStep, CompetitionStepResult, CompetitionTeam, Cup,
        CupMember, Customer, Files, Member, User, UserGroup
    }

    public enum GenderTypes
    {
        Unset = 0,
        /// <summary>
        /// Aliases share a value, so Enum.ToString may return either name for it.
        /// </summary>
        Male = 1, GenderMale = Male,
        Female = 2, GenderFemale = Female,
        Diverse = 3, GenderDiverse = Diverse
    }

    /// <summary>
    /// The ranking rule of a competition. The second and third names of a value are the same rule.
    /// </summary>
    public enum CompetitionTypes
    {
        Time = 1, CompTypeTime = Time,
        Points = 2, CompTypePoints = Points, ManualPoints = Points,
        HighestValue = 3, CompTypeHighestValue = HighestValue, HighestStepValue = HighestValue,
        HighestValueRelational = 4, CompTypeHighestValueRelation = HighestValueRelational,
        HighestStepValueByHeight = HighestValueRelational, Height = HighestValueRelational
    }

    public enum CompetitionType
    {
        /// <summary>
        /// Each value equals its CompetitionTypes counterpart, so a cast between the two enums
        /// keeps the meaning, e.g. ByPoints and Points are both 2.
        /// </summary>
        ByTime = CompetitionTypes.Time,
        ByPoints = CompetitionTypes.Points,
        HighestValue = CompetitionTypes.HighestValue,
        PercentageValue = CompetitionTypes.HighestValueRelational
    }

    public enum StepTypes
    {
        /// <summary>
        /// Points is 1 and the rest count up from it, so PointsByMultiply is 8.
        /// </summary>
        Points = 1, Time, PointFault, TimeFault, Text, TextAndPoints, Value, PointsByMultiply
    }

    public enum GroupTypes
    {
        Standard = 0
    }

    public enum ActionTypes
    {
        Create = 1, Update, Delete
    }

    public enum SubObjectChangeTypes
    {
        Added = 1, Changed, Removed
    }

    /// <summary>
    /// Each right is its own bit, so rights combine with |, e.g. READ_MEMBER | WRITE_MEMBER is 5,
    /// and a single right is tested with &amp; against its bit.
    /// </summary>
    [Flags]
    public enum MemberRightsEnum
    {
        NONE = 0, READ_MEMBER = 1, CREATE_MEMBER = 2, WRITE_MEMBER = 4, DELETE_MEMBER = 8,
        CREATE_CLUBMEMBER = 16, WRITE_CLUBMEMBER = 32, DELETE_CLUBMEMBER = 64
    }

    [Flags]
    public enum CompetitionRightsEnum
    {
        NONE = 0, READ_COMPETITION = 1, CREATE_COMPETITION = 2, WRITE_COMPETITION = 4, DELETE_COMPETITION = 8,
        READ_RESULTS = 16, WRITE_RESULTS = 32, DELETE_RESULTS = 64
    }

    [Flags]
    public enum CupRightsEnum
    {
        NONE = 0, READ_CUP = 1, CREATE_CUP = 2, WRITE_CUP = 4, DELETE_CUP = 8,
        CREATE_AGECLASS = 16, WRITE_AGECLASS = 32, DELETE_AGECLASS = 64
    }

    [Flags]
    public enum FunctionalRightsEnum
    {
        NONE = 0, CUP = 1, CUPMEMBERS = 2, COMPETITIONS = 4, CUPREGISTRATION = 8, CONTESTS = 16,
        EVALUATION = 32, AGECLASSES = 64, USERS = 128, HISTORY = 256
    }
}
