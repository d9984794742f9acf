/*
 * Callback types that receive the chosen members, either as Member or as CupMember lists.
 */
using System.Collections.Generic;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public delegate void MembersSelectedHandler(List<Member> selectedMembers);

    public delegate void CupMembersSelectedHandler(List<CupMember> selectedMembers);
}
