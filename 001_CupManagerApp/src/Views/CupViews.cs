/*
 * Names every screen the app can navigate to, one member per screen or picker.
 */
namespace CupManagerApp.Views
{
    /// <summary>
    /// Different views for navigation
    /// </summary>
    public enum CupViews
    {
        /// <summary>
        /// None comes first, so it gets value zero and is the default of any unset CupViews field.
        /// </summary>
        None,
        Login,
        Menu,
        CupSelect,
        User,
        Cup,
        UserManagement,
        UserGroup,
        AgeClasses,
        AgeClassesManagement,
        Customer,
        CustomerManagement,
        CupMemberManagement,
        CupMember,
        Competitions,
        Competition,
        SelectMember,
        SelectCupMember,
        Contest,
        ContestRegistration,
        About,
        MemberManagement,
        Member,
        ChangePassword,
        SelectContest,
        ChangeLog,
        Evaluation,
        Update,
    }
}
